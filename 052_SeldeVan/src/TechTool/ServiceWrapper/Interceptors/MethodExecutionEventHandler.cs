namespace SeldeVan.TechTool.ServiceWrapper.Interceptors
{
	/// <summary>
	/// Event delagate for intercepted methods
	/// </summary>
	public delegate void MethodExecutionEventHandler(object sender, MethodExecutionEventArgs eventArgs);
}
