namespace Priteno.Interop.GW
{
	/// <summary>
	/// To declare GWShapeEventHandler
	/// </summary>
	public delegate void GWShapeEventHandler(object sender, GWEventArgs e);
}
