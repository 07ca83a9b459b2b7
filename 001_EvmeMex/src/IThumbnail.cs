/*
 * Describes a thumbnail item with read-write size, separate image size, location, name,
 * description, selection state, auto-size flag and image.
 */
using System.Drawing;

namespace EvmeMex
{
	public interface IThumbnail
	{
		Size Size
		{
			get;
			set;
		}

		Size ImageSize
		{
			get;
			set;
		}

		bool AutoSize
		{
			get;
			set;
		}

		string Description
		{
			get;
			set;
		}

		bool Selected
		{
			get;
			set;
		}

		string Name
		{
			get;
			set;
		}

		Point Location
		{
			get;
			set;
		}

		Image ThumbImage
		{
			get;
			set;
		}
	}
}
