/*
 * User interface tests that drive the main window through its buttons and answer the dialogs those
 * buttons open. Each test gets a fresh shown form and an empty folder of random name, and both are
 * removed after the test. Click arms a timer before pressing a button, so a modal dialog can be
 * found and answered while the press is still blocked. Archive writes small archive files with a
 * known offset table and known resource bytes for the unpack test to compare against.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LBX.Tests
{
    public class MainFormTests : IDisposable
    {
        readonly MainForm form = new MainForm();
        // Under the home folder, which the folder dialog's tree can reach.
        readonly string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.GetRandomFileName());

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // The recursive delete also removes the archives and any unpacked output.
            Directory.Delete(dir, true);
        }

        ListBox List => (ListBox)form.Controls["listBoxFiles"];

        // Clicks a button of the window; a dialog it opens is handed to answer, from a timer
        // that ticks inside the dialog's modal loop. Returns whether a dialog opened.
        bool Click(string button, Action<Form> answer)
        {
            bool opened = false;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Before the dialog appears, no other visible form exists, so the tick returns and
                // the timer tries again 100 ms later.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                if (dialog == null) return;
                // The timer stops before answer runs, so each click answers at most one dialog.
                timer.Stop();
                opened = true;
                answer(dialog);
            };
            timer.Start();
            ((Button)form.Controls[button]).PerformClick();
            // PerformClick returns only after any dialog it opened has closed. If no dialog
            // opened, the timer never answered, and opened stays false.
            timer.Dispose();
            return opened;
        }

        static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            // Only direct children are searched, and First throws if none matches.
            return parent.Controls.OfType<T>().First(match);
        }

        static void Press(Form dialog, string text)
        {
            Find<Button>(dialog, b => b.Text == text).PerformClick();
        }

        // Writes an archive: a uint16 entry count at byte 0, uint32 offsets from byte 8,
        // the resources back to back from dataStart.
        string Archive(string name, int dataStart, params byte[][] resources)
        {
            string path = Path.Combine(dir, name);
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                // After the two-byte count, the seek to byte 8 leaves bytes 2 to 7 for the first
                // offset. For resources of 3, 1 and 2 bytes from 2048, the offsets are 2048, 2051
                // and 2052.
                writer.Write((ushort)resources.Length);
                writer.Seek(8, SeekOrigin.Begin);
                int offset = dataStart;
                foreach (byte[] resource in resources)
                {
                    writer.Write(offset);
                    offset += resource.Length;
                }
                writer.Seek(dataStart, SeekOrigin.Begin);
                foreach (byte[] resource in resources)
                {
                    writer.Write(resource);
                }
            }
            return path;
        }

        [Fact]
        public void AddFilesPutsTheChosenPathsInTheList()
        {
            // The archives hold no resources; these paths only need to be existing files the
            // dialog can pick.
            string first = Archive("a.lbx", 2048), second = Archive("b.lbx", 2048);

            Assert.True(Click("buttonAddFiles", dialog => Press(dialog, "Cancel")));
            Assert.Empty(List.Items);

            Click("buttonAddFiles", dialog =>
            {
                // The file name box is the combo box that starts empty. Quoted, space-separated
                // paths pick both files in one entry, and the list keeps them in typed order.
                Find<ComboBox>(dialog, c => c.Text == "").Text = "\"" + first + "\" \"" + second + "\"";
                Press(dialog, "Open");
            });
            Assert.Equal(new[] { first, second }, List.Items.Cast<string>());
        }

        [Fact]
        public void DeleteFilesAsksThenRemovesOnlyTheSelectedEntry()
        {
            List.Items.AddRange(new object[] { "a.lbx", "b.lbx", "c.lbx" });

            // With nothing selected, no confirmation appears and no entry is removed.
            Assert.False(Click("buttonDeleteFileFromList", dialog => Press(dialog, "Yes")));
            Assert.Equal(3, List.Items.Count);

            List.SelectedIndex = 1;
            Assert.True(Click("buttonDeleteFileFromList", dialog => Press(dialog, "No")));
            Assert.Equal(3, List.Items.Count);

            Click("buttonDeleteFileFromList", dialog => Press(dialog, "Yes"));
            Assert.Equal(new[] { "a.lbx", "c.lbx" }, List.Items.Cast<string>());
        }

        [Fact]
        public void UnpackWritesEachResourceFromItsOffset()
        {
            byte[][] first = { new byte[] { 1, 2, 3 }, new byte[] { 4 }, new byte[] { 5, 6 } };
            byte[][] second = { new byte[] { 7, 8 }, new byte[] { 9, 10, 11 } };
            // The list mixes good archives with different data starts, a missing file, and a file
            // in a folder that doesn't exist.
            List.Items.Add(Archive("first.lbx", 2048, first));
            List.Items.Add(Path.Combine(dir, "missing.lbx"));
            List.Items.Add(Path.Combine(dir, "moved", "gone.lbx"));
            List.Items.Add(Archive("second.lbx", 512, second));
            string output = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;

            // The second archive is held open for reading elsewhere, as by the game.
            var held = File.Open(Path.Combine(dir, "second.lbx"), FileMode.Open, FileAccess.Read, FileShare.Read);
            Click("buttonUnpackFiles", dialog =>
            {
                Control tree = Find<TreeView>(dialog, t => true);
                // SelectedPath is set by reflection because the TreeView type doesn't declare it.
                tree.GetType().GetProperty("SelectedPath").SetValue(tree, output);
                Press(dialog, "OK");
            });
            held.Dispose();

            // GetFileSystemEntries throws if the folder is absent, so a missing input must still
            // yield an empty folder named after it.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(output, "missing.lbx")));
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(output, "gone.lbx")));
            foreach (var archive in new[] { Tuple.Create("first.lbx", first), Tuple.Create("second.lbx", second) })
            {
                string folder = Path.Combine(output, archive.Item1);
                Assert.Equal(archive.Item2.Length, Directory.GetFiles(folder).Length);
                for (int i = 0; i < archive.Item2.Length; ++i)
                {
                    // Each resource is a file named by its index. For example, first.lbx/1 holds
                    // the single byte 4, read from offset 2051 up to the next offset, 2052.
                    Assert.Equal(archive.Item2[i], File.ReadAllBytes(Path.Combine(folder, i.ToString())));
                }
            }
        }
    }
}
