/*
 * EQ mode choices, numbered from zero: manual, auto, sing or disco.
 */
namespace renbeRen.solvaTor.Controls
{
    public enum EQRdoType
    {
        EQManul,
        EQAuto,
        EQSing,
        EQDisco
    }
}
