/*
 * Persistent singleton that routes every scene change through the Loading scene. GoToScene records
 * the destination in SceneToLoad, which moves the old value into PreviousScene, and then loads
 * Loading by name.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour
{
    /// <summary>
    /// -1 matches no scene, so the first GoToScene sets PreviousScene to this value.
    /// </summary>
    private Enums.Scene _sceneToLoad = (Enums.Scene)(-1);
    public Enums.Scene SceneToLoad
    {
        get { return _sceneToLoad; }
        set
        {
            PreviousScene = _sceneToLoad;
            _sceneToLoad = value;
        }
    }

    public Enums.Scene PreviousScene
    {
        get;
        private set;
    }

    public static SceneManager Instance
    {
        get;
        private set;
    }

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(this);
    }

    #region Gerenciamento de Scenas
    public void GoToScene(Enums.Scene destiny)
    {
        SceneToLoad = destiny;

        // Se ele estiver parando o tempo pra sair de uma cena pausado, retorno o valor pra 1 pois a nova cena eh pausavel
        Time.timeScale = 1f;
        // Uses the enum member's name, so the Loading scene file must have exactly that name.
        Application.LoadLevel(Enums.Scene.Loading.ToString());
    }

    /// <summary>
    /// Turns a scene name into its enum value; any name not listed throws instead of returning a
    /// default.
    /// </summary>
    public Enums.Scene GetSceneEnum(string name)
    {
        switch (name)
        {
            case "MainMenu":
                return Enums.Scene.MainMenu;

            case "Loading":
                return Enums.Scene.Loading;

            case "Game":
                return Enums.Scene.Game;

            case "Logo":
                return Enums.Scene.Logo;

            case "Intro":
                return Enums.Scene.Intro;

            case "GameOver":
                return Enums.Scene.GameOver;

            default:
                throw new System.Exception("!!! ERRO !!! SceneManager - Scene nao existe");
        }
    }
    #endregion
}
