/*
 * Service binding choices: basic HTTP, named pipe and secured named pipe.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Proxies
{
	public enum BindingType
	{
		BasicHttp,
		NetNamedPipe,
		NetNamedPipeSecure
	}
}
