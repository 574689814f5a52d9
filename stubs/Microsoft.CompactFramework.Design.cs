// Stand-in for Microsoft.CompactFramework.Design, the smart-device forms designer's assembly, which no package registry serves: only the two attributes that velrara.device uses.
using System;

namespace Microsoft.CompactFramework.Design
{
	// ------------------------------------------------------------

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DesktopCompatibleAttribute : Attribute
	{
		public DesktopCompatibleAttribute(bool desktopCompatible) { DesktopCompatible = desktopCompatible; }

		public bool DesktopCompatible { get; }
	}

	// ------------------------------------------------------------

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ToolboxBitmapAttribute : Attribute
	{
		public ToolboxBitmapAttribute(string imageFile) { ImageFile = imageFile; }

		public string ImageFile { get; }
	}
}
