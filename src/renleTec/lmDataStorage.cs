/*
 * Saves to an XML backup file what "Upload Data to Device" (StartDownloadData2Device) writes, and loads
 * it back. Each of the modules 0-9 is kept as the data block that GetWriteModuleCmd sends to the
 * device, written as hex, and is read back through the protocol's own module parsers, which fill the
 * model through the setters that only store. The nine volume values are kept as attributes and loaded
 * through the xxx_ setters, then ConstraintParamFromFile brings the volumes in range. The whole file is
 * read and parsed before the model is touched, so a refused file changes nothing. Nothing is sent to
 * the device here.
 *
 *   <Data model="H6">
 *     <Module index="0" data="0100..."/> ... <Module index="9" data="..."/>
 *     <System musicStartVolume=".." ... />
 *   </Data>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using lmComm;

namespace renleTec
{
    public static class lmDataStorage
    {
        private const int WriteDataStart = 8;   // FC 32 LEN A7 0A 0F m 00 <data> CS
        private const int ReadDataStart = 6;    // FC 32 LEN A0 m 00 <data> CS
        private const byte ReadCmd = 0xA0;

        public static void Save(string fileName)
        {
            lmModules modules = lmModules.GetInstance();
            lmSystemModule system = modules.system;
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Data");
            root.SetAttribute("model", lmModules.model);
            doc.AppendChild(root);
            foreach (int index in modules.nonSystemModules)
            {
                byte[] cmd = lmCommProtocol.GetWriteModuleCmd(index);
                XmlElement module = doc.CreateElement("Module");
                module.SetAttribute("index", index.ToString());
                module.SetAttribute("data", BitConverter.ToString(cmd, WriteDataStart, cmd.Length - WriteDataStart - 1).Replace("-", ""));
                root.AppendChild(module);
            }
            XmlElement sys = doc.CreateElement("System");
            sys.SetAttribute("musicStartVolume", system._musicStartVolume.ToString());
            sys.SetAttribute("musicMaxVolume", system._musicMaxVolume.ToString());
            sys.SetAttribute("micStartVolume", system._micStartVolume.ToString());
            sys.SetAttribute("micMaxVolume", system._micMaxVolume.ToString());
            sys.SetAttribute("effectStartVolume", system._effectStartVolume.ToString());
            sys.SetAttribute("effectMaxVolume", system._effectMaxVolume.ToString());
            sys.SetAttribute("musicVolume", system._musicVolume.ToString());
            sys.SetAttribute("micVolume", system._micVolume.ToString());
            sys.SetAttribute("effectVolume", system._effectVolume.ToString());
            root.AppendChild(sys);
            doc.Save(fileName);
        }

        public static bool Load(string fileName, out string message)
        {
            lmResource resource = lmResource.GetInstance();
            message = string.Empty;
            if (!File.Exists(fileName))
            {
                message = resource._strDict[lmResource.FileIsNotExist];
                return false;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                XmlElement root = doc.DocumentElement;
                if (root.GetAttribute("model") != lmModules.model)
                {
                    message = resource._strDict[lmResource.FileInconsistent];
                    return false;
                }
                XmlElement sys = (XmlElement)root.SelectSingleNode("System");
                short musicMax = short.Parse(sys.GetAttribute("musicMaxVolume")), micMax = short.Parse(sys.GetAttribute("micMaxVolume")), effectMax = short.Parse(sys.GetAttribute("effectMaxVolume"));
                short musicStart = short.Parse(sys.GetAttribute("musicStartVolume")), micStart = short.Parse(sys.GetAttribute("micStartVolume")), effectStart = short.Parse(sys.GetAttribute("effectStartVolume"));
                short music = short.Parse(sys.GetAttribute("musicVolume")), mic = short.Parse(sys.GetAttribute("micVolume")), effect = short.Parse(sys.GetAttribute("effectVolume"));
                List<byte[]> buffers = new List<byte[]>();
                foreach (XmlElement module in root.SelectNodes("Module"))
                {
                    byte index = byte.Parse(module.GetAttribute("index"));
                    string hex = module.GetAttribute("data");
                    byte[] buffer = new byte[ReadDataStart + hex.Length / 2 + 1];
                    buffer[2] = (byte)(buffer.Length - 3);
                    buffer[3] = ReadCmd;
                    buffer[4] = index;
                    for (int i = 0; i < hex.Length / 2; i++)
                    {
                        buffer[ReadDataStart + i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
                    }
                    buffers.Add(buffer);
                }
                lmModules modules = lmModules.GetInstance();
                foreach (byte[] buffer in buffers)
                {
                    if (buffer[4] == modules.musicDEQ.ModuleIndex || buffer[4] == modules.micDEQ.ModuleIndex)
                    {
                        lmCommProtocol.ParseDEQModuleData(buffer);
                    }
                    else
                    {
                        lmCommProtocol.ParseModuleData(buffer);
                    }
                }
                lmSystemModule system = modules.system;
                system.musicMaxVolume_ = musicMax;
                system.micMaxVolume_ = micMax;
                system.effectMaxVolume_ = effectMax;
                system.musicStartVolume_ = musicStart;
                system.micStartVolume_ = micStart;
                system.effectStartVolume_ = effectStart;
                system.musicVolume_ = music;
                system.micVolume_ = mic;
                system.effectVolume_ = effect;
                system.ConstraintParamFromFile();
                return true;
            }
            catch (Exception)
            {
                message = resource._strDict[lmResource.LoadFileException];
                return false;
            }
        }
    }
}
