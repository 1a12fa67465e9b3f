/*
 * COM-visible dual interface through which a host drives the control: position, size, visibility,
 * home page, skin file and owner window handle as properties, plus show, hide, update and
 * settings-save calls.
 */
using System;
using System.Runtime.InteropServices;

namespace AVFunnySpace
{
    /// <summary>
    /// COM interface through which the host application drives the control
    /// </summary>
    [ComVisible(true)]
    [Guid("A28646EB-C1EF-4A57-8641-0221BCA874E6")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMethods
    {
        string HomePage { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        int Top { get; set; }
        int Left { get; set; }
        bool Visible { get; set; }
        string XmlSkinPath { get; set; }
        IntPtr SetWnd { get; set; }
        void Show();
        void Hide();
        void Update();
        void SaveSettings();
    }
}
