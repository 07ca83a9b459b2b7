/*
 * Declares a COM-visible dual interface for a render window set up from a camera string.
 */
using System.Runtime.InteropServices;

namespace EvmeMex
{
	[ComVisible( true ),
	InterfaceType( ComInterfaceType.InterfaceIsDual )]
	public interface ILWRenderWindow
	{

		bool Initialise( string camera );

		string GetCamera();

		void Uninitialise();
	}
}
