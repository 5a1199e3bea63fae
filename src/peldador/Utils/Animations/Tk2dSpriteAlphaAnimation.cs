using System;
using UnityEngine;
using peldador.Utils;

namespace peldador.Utils.Animations
{
    /// <summary>
    /// Fades tk2d sprites by changing only the alpha of each sprite's colour. Key values must be
    /// boxed floats.
    /// </summary>
    public class Tk2dSpriteAlphaAnimation : AbstractCodeAnimation
    {
        private tk2dBaseSprite[] mSprites;
        public Tk2dSpriteAlphaAnimation(float[] keyTimes, ValueType[] keyValues, ValueType initialValue, bool loop) : base(keyTimes, keyValues, initialValue, loop) { }

        protected override void Lerp(ValueType fromValue, ValueType toValue, float normalizedTime)
        {
            // A zero-length segment yields a NaN time (0/0). That frame is skipped, so the sprites
            // keep their previous alpha.
            if (!float.IsNaN(normalizedTime))
            {
                float alpha = Mathf.Lerp((float)fromValue, (float)toValue, normalizedTime);

                // RGB is read back on every call, so colour changes made elsewhere are kept.
                for (int i = 0; i < mSprites.Length; i++)
                {
                    Color color = mSprites[i].color;
                    mSprites[i].color = new Color(color.r, color.g, color.b, alpha);
                }
            }
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mSprites = objs.Select(obj => obj as tk2dBaseSprite).ToArray();
        }
    }
}
