using UnityEngine;

/// <summary>
/// Raised by an <see cref="AbstractComponent"/> for one ray message.
/// </summary>
public delegate void RayEventHandler(AbstractComponent sender, RayEventArgs e);

/// <summary>
/// Base of the GUI pieces that touches reach. LayerManager casts each touch through the layers'
/// cameras and sends the object hit MouseDown, MouseStay, MouseEnter, MouseLeave and MouseUp with
/// a RayEventArgs, as ContainerItems forwards them to the item behind it; each message is raised
/// here as its Ray event.
/// </summary>
public abstract class AbstractComponent : MonoBehaviour
{
	public event RayEventHandler RayUp;
	public event RayEventHandler RayDown;
	public event RayEventHandler RayStay;
	public event RayEventHandler RayCancel;
	public event RayEventHandler RayLeave;
	public event RayEventHandler RayEnter;
	
	#region Ray messages
	
	public void MouseDown(RayEventArgs e)
	{
		if (RayDown != null)
		{
			RayDown(this, e);
		}
	}
	
	public void MouseUp(RayEventArgs e)
	{
		if (RayUp != null)
		{
			RayUp(this, e);
		}
	}
	
	public void MouseStay(RayEventArgs e)
	{
		if (RayStay != null)
		{
			RayStay(this, e);
		}
	}
	
	/// <summary>
	/// Nothing sends it yet: MouseHandler does not report a cancelled touch.
	/// </summary>
	public void MouseCancel(RayEventArgs e)
	{
		if (RayCancel != null)
		{
			RayCancel(this, e);
		}
	}
	
	public void MouseLeave(RayEventArgs e)
	{
		if (RayLeave != null)
		{
			RayLeave(this, e);
		}
	}
	
	public void MouseEnter(RayEventArgs e)
	{
		if (RayEnter != null)
		{
			RayEnter(this, e);
		}
	}
	
	#endregion
}
