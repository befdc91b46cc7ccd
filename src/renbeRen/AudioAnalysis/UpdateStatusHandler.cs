/*
 * Parameterless callback signature raised for a status update.
 */
namespace renbeRen.AudioAnalysis
{
    public delegate void UpdateStatusHandler();
}
