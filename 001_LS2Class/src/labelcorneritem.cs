/*
 * Represents one square grip drawn on a label outline, holding its position number, the cursor to
 * show over it, and the colours for normal and locked drawing. execute both paints the grip and
 * records where it was painted. Hit tests read that recorded rectangle afterwards.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LS2.Class {
    public class labelcorneritem {
        private int index = 0;
        private bool visible = false;
        /// <summary>
        /// This stays empty until execute runs, so a grip that was never drawn cannot be hit by the
        /// right- and bottom-exclusive test in labelcorneritems.
        /// </summary>
        private Rectangle rect;
        private Color canvasColor = Color.GreenYellow;
        private Color lockedColor = Color.LightGray;
        private Cursor cr;

        public Color CanvasColor {
            get { return canvasColor; }
            set { canvasColor = value; }
        }

        public Color LockedColor {
            get { return lockedColor; }
            set { lockedColor = value; }
        }

        public bool Visible {
            get {
                return visible;
            }
            set {
                visible = value;
            }
        }

        public Cursor Cr {
            get {
                return cr;
            }
            set {
                cr = value;
            }
        }

        public int Index {
            get {
                return index;
            }
            set {
                index = value;
            }
        }

        public Rectangle Rect {
            get {
                return rect;
            }
        }

        public void execute(int left, int top, int size, System.Drawing.Graphics e, int Locked) {
            rect = new System.Drawing.Rectangle(left, top, size, size);
            SolidBrush brush = null;

            // Only the value 1 selects the locked colour; every other value draws with the canvas
            // colour.
            if (Locked == 1)
                brush = new SolidBrush(LockedColor);
            else
                brush = new SolidBrush(CanvasColor);

            Pen pen = new Pen(Color.Black, 1);

            // Fills first, then draws the 1-pixel black outline over the fill. The brush and pen
            // are disposed after each call.
            e.FillRectangle(brush, rect);
            e.DrawRectangle(pen, rect);
            brush.Dispose();
            pen.Dispose();
        }
    }
}
