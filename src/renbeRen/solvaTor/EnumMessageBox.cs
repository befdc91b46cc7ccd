/*
 * Message box kinds: info, error, question and warning.
 */
namespace renbeRen.solvaTor
{
    internal enum EnumMessageBox
    {
        Info,
        Error,
        Question,
        Warning
    }
}
