/*
 * Plain data structs for passing to native code, with string fields marshalled as
 * platform-dependent character string pointers.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The fields are laid out in declaration order, so reordering or inserting one changes the layout
/// native code sees.
/// </summary>
internal struct NativeDescriptor
{
	public int Size;
	public int Flags;
	public cp Source;
	public int Style;
	public IntPtr Handle;
	public cq Target;
	public Guid Identifier;
	public IntPtr Instance;
	[MarshalAs(UnmanagedType.LPTStr)]
	public string Title;
	[MarshalAs(UnmanagedType.LPTStr)]
	public string Caption;
	public int Kind;
	public NamedUIntPair FirstRange;
	public NamedUIntPair SecondRange;
	[MarshalAs(UnmanagedType.LPTStr)]
	public string Label;
	[MarshalAs(UnmanagedType.LPTStr)]
	public string Tooltip;
}

internal struct UIntPair
{
	public uint Start;
	public uint End;
}

/// <summary>
/// Pairs a marshalled text pointer with an unsigned start/end range, and appears inline twice in
/// the descriptor.
/// </summary>
internal struct NamedUIntPair
{
	[MarshalAs(UnmanagedType.LPTStr)]
	public string Text;
	public UIntPair Range;
}

internal struct NativeHeader
{
	public IntPtr Handle;
	public int Count;
	public cw Info;
	public int Width;
	public int Height;
	public int OffsetX;
	public int OffsetY;
}
