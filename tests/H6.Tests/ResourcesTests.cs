using System.Windows.Forms;
using renbeRen;
using renbeRen.AudioAnalysis;
using renbeRen.solvaTor;
using Xunit;

namespace H6.Tests
{
    [Collection("Device")]
    public class ResourcesTests
    {
        [Fact]
        public void EveryFormAndControlFindsTheResourcesItsInitializeComponentReads()
        {
            Ui.NewStartFolder();
            Ui.Run(() =>
            {
                // Built as their callers build them; the settings dialog needs the analysis that FormMain_Load sets up.
                FormMain main = new FormMain();
                AudioAnalysis.GetInstance().Init();
                Control[] made =
                {
                    main, new FormShowInfo(), new FormAUX1(main.EQPanel), new FormMIC(main.EQPanel),
                    new FormAudioAnalysisSetting(main.EQPanel), new lmEQOption(), new OutputOption(),
                    new lmDEQParam(), new lmEQLinkage(),
                };
                foreach (Control c in made)
                {
                    c.Dispose();
                }
            });
        }
    }
}
