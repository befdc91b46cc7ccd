using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using renbeRen;
using renbeRen.solvaTor.Controls;
using Xunit;

namespace H6.Tests
{
    [Collection("Device")]
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensEveryModulePageAndLeavesNoThreadRunningWhenClosed()
        {
            Ui.NewStartFolder();
            var shown = new Dictionary<FormMain.lmDispItem, Type>();
            Ui.Run(() =>
            {
                var form = new FormMain();
                form.Shown += (s, e) =>
                {
                    var select = (lmModuleSelect)Field(form, "lmModuleSelect");
                    var panel = (Panel)Field(form, "panelModule");
                    var items = (FormMain.lmDispItem[])Enum.GetValues(typeof(FormMain.lmDispItem));
                    foreach (var item in items)
                    {
                        select.SelectedIndex = ((int)item + 1) % items.Length;
                        Application.DoEvents();
                        shown[(FormMain.lmDispItem)select.SelectedIndex] = panel.Controls.Cast<Control>().Single(page => page.Visible).GetType();
                    }
                    form.Close();
                };
                Application.Run(form);
            });

            Assert.Equal(typeof(FormMusic), shown[FormMain.lmDispItem.Music]);
            Assert.Equal(typeof(FormMusicDEQ), shown[FormMain.lmDispItem.MusicDEQ]);
            Assert.Equal(typeof(FormMIC), shown[FormMain.lmDispItem.MIC]);
            Assert.Equal(typeof(FormMICDEQ), shown[FormMain.lmDispItem.MICDEQ]);
            Assert.Equal(typeof(FormEffect), shown[FormMain.lmDispItem.Effect]);
            Assert.Equal(typeof(FormMainOutput), shown[FormMain.lmDispItem.MainOutput]);
            Assert.Equal(typeof(FormAUX1), shown[FormMain.lmDispItem.AUX1]);
            Assert.True(typeof(FormAUX).IsAssignableFrom(shown[FormMain.lmDispItem.AUX2]));
            Assert.Equal(typeof(FormSUROutput), shown[FormMain.lmDispItem.SUROutput]);
            Assert.Equal(typeof(FormSystem), shown[FormMain.lmDispItem.System]);

            var running = new List<string>();
            FindRunningThreads(renbeRen.AudioAnalysis.AudioAnalysis.GetInstance(), new HashSet<object>(), running);
            FindRunningThreads(lmComm.lmCommService.GetInstance(), new HashSet<object>(), running);
            Assert.Empty(running);
        }

        [Fact]
        public void DraggingTheCaptionMovesTheMainWindowByThePointersOffset()
        {
            Ui.NewStartFolder();
            Ui.Run(() =>
            {
                using (var form = new FormMain())
                {
                    form.Show();
                    Application.DoEvents();
                    var caption = (Control)Field(form, "lmCaption1");
                    Point start = form.Location;
                    Cursor.Position = caption.PointToScreen(new Point(200, 10));
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(caption, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 200, 10, 0) });
                    Cursor.Position += new Size(30, 20);
                    typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(caption, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 230, 30, 0) });
                    Assert.Equal(start + new Size(30, 20), form.Location);
                    form.Close();
                }
            });
        }

        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        // Walks the program's own objects reachable from a root and lists every foreground thread still alive.
        static void FindRunningThreads(object obj, HashSet<object> seen, List<string> running)
        {
            if (obj == null || !seen.Add(obj))
            {
                return;
            }
            var thread = obj as Thread;
            if (thread != null)
            {
                if (thread.IsAlive && !thread.IsBackground)
                {
                    running.Add(thread.ManagedThreadId.ToString());
                }
                return;
            }
            Type type = obj.GetType();
            if (type.Assembly != typeof(FormMain).Assembly)
            {
                return;
            }
            for (; type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (!field.FieldType.IsValueType)
                    {
                        FindRunningThreads(field.GetValue(obj), seen, running);
                    }
                }
            }
        }
    }
}
