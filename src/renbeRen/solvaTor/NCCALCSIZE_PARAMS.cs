/*
 * Proposed, previous and client rectangles plus position data for a native nonclient size
 * calculation.
 */
namespace renbeRen.solvaTor
{
    internal struct NCCALCSIZE_PARAMS
    {
        public RECT rectProposed;
        public RECT rectBeforeMove;
        public RECT rectClientBeforeMove;
        public WINDOWPOS lpPos;
    }
}
