using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace IT
{
    /// <summary>
    /// Draws a security code on a light background with a few noise lines, readable for a person.
    /// </summary>
    public class CaptchaImage : IDisposable
    {
        public Bitmap Image { get; private set; }

        public CaptchaImage(string text, int width, int height, string family)
        {
            Image = new Bitmap(width, height);
            var random = new Random();
            using (var g = Graphics.FromImage(Image))
            using (var font = new Font(FamilyOrDefault(family), height / 2f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.WhiteSmoke);
                for (int i = 0; i < 4; i++)
                {
                    g.DrawLine(Pens.Silver, random.Next(width), random.Next(height), random.Next(width), random.Next(height));
                }
                var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(text, font, Brushes.DarkBlue, new RectangleF(0, 0, width, height), format);
            }
        }

        private static string FamilyOrDefault(string family)
        {
            // A font family missing on the server falls back to the generic sans-serif one.
            try { return new FontFamily(family).Name; } catch (ArgumentException) { return FontFamily.GenericSansSerif.Name; }
        }

        public void Dispose()
        {
            Image.Dispose();
        }
    }
}
