/*
 * Page sizes; casting a member to int gives the size in its name.
 */
namespace renbeRen.solvaTor
{
    internal enum EnumPageSize
    {
        Size_10 = 10,
        Size_20 = 20,
        Size_50 = 50,
        Size_80 = 80,
        Size_150 = 150,
        Size_250 = 250
    }
}
