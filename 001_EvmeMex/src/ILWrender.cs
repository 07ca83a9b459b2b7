/*
 * Declares a COM-visible dual interface, reachable through both vtable and IDispatch binding, for
 * a render engine driven through sessions, geometry, materials and settings; most members report
 * success as a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace EvmeMex
{
	[ComVisible( true )]
	[InterfaceType( ComInterfaceType.InterfaceIsDual )]
	public interface ILWRender
	{

		bool Initialise( string lwfolder, bool advancedLicense );

		bool UnInitialise();

		bool CreateSession( string sessionfile );

		bool DestroySession();

		bool SetArcCallback( int arcCallback );

		/// <summary>
		/// SafeArray marshaling lets COM clients pass an automation array.
		/// </summary>
		bool CopyMaterial( string sourcefile, [MarshalAs( UnmanagedType.SafeArray )]
		Array materiallist,
		string destfile, int options );

		bool CreateMaterial( string future,
		string imagename, string colorname,
		float transparent,
		float xscale,
		float yscale,
		int colorref,
		out string newname );

		/// <summary>
		/// Raw pointer parameters require unsafe code wherever this is implemented.
		/// </summary>
		unsafe void AddGeometry( int parentid,
		void* geom,
		void* attr );

		void RemoveGeometry( int parentid );

		bool ResetGeometry();

		bool StartGroupOperation();

		bool EndGroupOperation();

		bool GetSettings( out string settings );

		bool SetSettings( string settings );

		bool SaveSession();
	}
}
