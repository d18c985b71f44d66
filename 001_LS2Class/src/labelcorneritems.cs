/*
 * Builds the set of eight resize grips and finds which grip lies under a point.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace LS2.Class {
    public class labelcorneritems {
        private List<labelcorneritem> buttons = new List<labelcorneritem>();

        public labelcorneritems() {
            // Grips are numbered 1 to 8 and given resize cursors. The list is symmetric: grips 1
            // and 8, 2 and 7, 3 and 6, and 4 and 5 share a cursor.
            Add(1, Cursors.SizeNWSE);
            Add(2, Cursors.SizeNS);
            Add(3, Cursors.SizeNESW);
            Add(4, Cursors.SizeWE);
            Add(5, Cursors.SizeWE);
            Add(6, Cursors.SizeNESW);
            Add(7, Cursors.SizeNS);
            Add(8, Cursors.SizeNWSE);
        }


        private void Add(int id, Cursor cr) {
            labelcorneritem item = new labelcorneritem();
            item.Index = id;
            item.Cr = cr;
            buttons.Add(item);
        }

        private bool PtInRect(Rectangle Rect, Point P) {
            // Left and top edges count as inside; right and bottom edges do not.
            return (P.X >= Rect.Left && P.X < Rect.Right && P.Y >= Rect.Top && P.Y < Rect.Bottom);
        }

        /// <summary>
        /// Takes a zero-based list position, so Items(0) returns the grip whose Index is 1.
        /// Positions outside 0 to 7 throw.
        /// </summary>
        public labelcorneritem Items(int index) {
            return buttons[index];
        }

        /// <summary>
        /// Returns the first grip in list order whose last drawn rectangle contains p, or null if
        /// none does.
        /// </summary>
        public labelcorneritem InRect(Point p) {
            labelcorneritem item = null;
            for (int i = 0; i < buttons.Count; i++) {
                item = buttons[i];

                if (PtInRect(item.Rect, p)) {
                    return item;
                }
            }

            return null;
        }
    }
}
