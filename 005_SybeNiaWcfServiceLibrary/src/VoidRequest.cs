/*
 * Empty message for operations that need no input data.
 */
#region Namespaces

using System.Runtime.Serialization;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	[DataContract()]
	public class VoidRequest
	{

	}
}
