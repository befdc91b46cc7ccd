/*
 * Combo box geometry and handles laid out in native field order: the item and button rectangles,
 * the button state, and the combo, edit and list window handles.
 */
namespace renbeRen.solvaTor
{
    using System;

    internal struct ComboBoxInfo
    {
        public int cbSize;
        public RECT rcItem;
        public RECT rcButton;
        public ComboBoxButtonState stateButton;
        public IntPtr hwndCombo;
        public IntPtr hwndEdit;
        public IntPtr hwndList;
    }
}
