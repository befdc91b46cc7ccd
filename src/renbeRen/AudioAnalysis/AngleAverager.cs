/*
 * Holds one public length field and an empty constructor, with no other state.
 */
namespace renbeRen.AudioAnalysis
{
	public class AngleAverager
	{
		public int length;

		public AngleAverager()
		{
		}
	}
}
