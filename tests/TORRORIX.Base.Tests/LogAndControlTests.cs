/*
 * Checks that LogService writes to the log file and to a log window added later, and that
 * DescriptionLabel paints a gray band, an info-colored background and its text.
 */
using System;
using System.Drawing;
using System.IO;
using MYLog;
using TORRORIX.Base.Controls;
using TORRORIX.Base.Log;
using TORRORIX.Base.Utilities;
using Xunit;

namespace TORRORIX.Base.Tests
{
    public class LogAndControlTests
    {
        [Fact]
        public void LogServiceWritesToItsFileAndToALogWindow()
        {
            string mark = Guid.NewGuid().ToString("N");
            // The GUID mark tells this run's lines apart from older lines in the shared log file.
            LogService.InfoFormat("first {0} {1}", mark, 1);
            LogWindow window = new LogWindow();
            LogService.AddLogWindow(window);
            LogService.Error("second " + mark, new InvalidOperationException("broken"));

            string text = File.ReadAllText(FilePath.LogFile);
            Assert.Contains("INFO  - first " + mark + " 1", text);
            Assert.Contains("ERROR - second " + mark, text);
            Assert.Contains("broken", text);
            // Only the error logged after AddLogWindow reaches the window, so a window gets no
            // earlier messages.
            Assert.Single(window.Messages);
            Assert.Contains("second " + mark, (string)window.Messages[0]);
            Assert.Contains("broken", (string)window.Messages[0]);
        }

        [Fact]
        public void DescriptionLabelPaintsItsBandAndText()
        {
            DescriptionLabel label = new DescriptionLabel();
            label.Size = new Size(200, 80);
            label.Text = "说明文字说明文字";
            using (Bitmap bitmap = new Bitmap(200, 80))
            {
                label.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 80));
                // Pixel (28, 70) falls in the gray band and (180, 70) in the info-colored area.
                // Text is looked for in the region from x 42 and y 10, where any non-background
                // pixel counts.
                Assert.Equal(Color.Gray.ToArgb(), bitmap.GetPixel(28, 70).ToArgb());
                Assert.Equal(SystemColors.Info.ToArgb(), bitmap.GetPixel(180, 70).ToArgb());
                bool textDrawn = false;
                for (int x = 42; x < 190 && !textDrawn; x++)
                    for (int y = 10; y < 30 && !textDrawn; y++)
                        textDrawn = bitmap.GetPixel(x, y).ToArgb() != SystemColors.Info.ToArgb();
                Assert.True(textDrawn);
            }
        }
    }
}
