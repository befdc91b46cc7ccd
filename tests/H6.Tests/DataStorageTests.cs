using System.IO;
using renleTec;
using Xunit;

namespace H6.Tests
{
    [Collection("Device")]
    public class DataStorageTests
    {
        [Fact]
        public void SaveThenLoadBringsBackModulesAndVolumes()
        {
            string file = Path.Combine(Ui.NewStartFolder(), "backup.xml");
            lmModules modules = lmModules.GetInstance();
            modules.mainOutput.leftChDelay_ = 123;
            modules.reverbEffect.reverbTime_ = 7;
            modules.micDEQ.DEQ[1].attackTimeIndex_ = 5;
            modules.system.musicStartVolume_ = 30;
            modules.system.micMaxVolume_ = 60;
            lmDataStorage.Save(file);

            modules.mainOutput.leftChDelay_ = 1;
            modules.reverbEffect.reverbTime_ = 1;
            modules.micDEQ.DEQ[1].attackTimeIndex_ = 1;
            modules.system.musicStartVolume_ = 1;
            modules.system.micMaxVolume_ = 1;
            modules.system.musicVolume_ = 1;
            string message;
            Assert.True(lmDataStorage.Load(file, out message));

            Assert.Equal(123, modules.mainOutput._leftChDelay);
            Assert.Equal(7, modules.reverbEffect._reverbTime);
            Assert.Equal(5, modules.micDEQ.DEQ[1].attackTimeIndex);
            Assert.Equal(30, modules.system._musicStartVolume);
            Assert.Equal(60, modules.system._micMaxVolume);
            Assert.Equal(30, modules.system._musicVolume);   // the current volume starts at the start volume
        }

        [Fact]
        public void MissingForeignAndDamagedFilesAreRefusedWithTheirMessages()
        {
            string dir = Ui.NewStartFolder();
            var texts = evteRia.GetInstance()._strDict;
            string message;

            Assert.False(lmDataStorage.Load(Path.Combine(dir, "none.xml"), out message));
            Assert.Equal(texts[evteRia.FileIsNotExist], message);

            string foreign = Path.Combine(dir, "foreign.xml");
            File.WriteAllText(foreign, "<Data model=\"K100\"/>");
            Assert.False(lmDataStorage.Load(foreign, out message));
            Assert.Equal(texts[evteRia.FileInconsistent], message);

            string damaged = Path.Combine(dir, "damaged.xml");
            File.WriteAllText(damaged, "<Data model=\"H6\"><Module index=\"0\" data=\"zz");
            Assert.False(lmDataStorage.Load(damaged, out message));
            Assert.Equal(texts[evteRia.LoadFileException], message);
        }
    }
}
