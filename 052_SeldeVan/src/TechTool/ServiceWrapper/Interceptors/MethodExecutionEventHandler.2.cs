namespace SeldeVan.TechTool.ServiceWrapper.Interceptors
{
    public delegate void MethodExecutionEventHandler(object sender, MethodExecutionEventArgs eventArgs);
}
