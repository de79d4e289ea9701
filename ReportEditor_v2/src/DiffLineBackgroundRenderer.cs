/*
 * Paints full-width background bands behind lines in AvalonEdit editors to show a line diff
 * between two JSON texts. Apply installs one renderer per editor, mapping each document line index
 * to a row of the diff. The left editor marks removed rows red and added rows grey. The right
 * editor marks added rows green and removed rows grey, so a grey band stands opposite a line that
 * exists only on the other side. Unchanged rows get no band.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Rendering;

namespace ReportEditor_v2
{
    /// <summary>
    /// Подсветка строк диффа в JSON-редакторах: удалено — слева красным, добавлено — справа зелёным.
    /// </summary>
    public sealed class DiffLineBackgroundRenderer : IBackgroundRenderer
    {
        private static readonly Brush RemovedBrush = Freeze(Color.FromRgb(255, 224, 224));
        private static readonly Brush AddedBrush = Freeze(Color.FromRgb(224, 245, 224));
        private static readonly Brush SpacerBrush = Freeze(Color.FromRgb(238, 238, 238));

        /// <summary>
        /// Maps a zero-based document line index to a brush, or returns null when the line gets no
        /// band.
        /// </summary>
        private readonly Func<int, Brush?> _brushForLine;

        public DiffLineBackgroundRenderer(Func<int, Brush?> brushForLine)
        {
            _brushForLine = brushForLine;
        }

        /// <summary>
        /// The background layer draws beneath the text, so the bands sit behind the characters.
        /// </summary>
        public KnownLayer Layer => KnownLayer.Background;

        public void Draw(TextView textView, DrawingContext drawingContext)
        {
            if (textView.Document == null || textView.VisualLines.Count == 0)
                return;

            textView.EnsureVisualLines();

            foreach (var vl in textView.VisualLines)
            {
                // LineNumber is one-based, while the callback expects zero-based indices that
                // match the rows list. Only the first document line of each visual line is looked
                // up.
                var docLine = vl.FirstDocumentLine.LineNumber - 1;
                var brush = _brushForLine(docLine);
                if (brush is null)
                    continue;

                // VisualTop is in document coordinates, so subtracting the vertical scroll offset
                // places the band within the visible view. Math.Max keeps the width from being
                // negative.
                var top = vl.VisualTop - textView.ScrollOffset.Y;
                var rect = new Rect(
                    0,
                    top,
                    Math.Max(textView.ActualWidth, 0),
                    vl.Height);
                drawingContext.DrawRectangle(brush, null, rect);
            }
        }

        /// <summary>
        /// Expects the editor's line i to correspond to rows[i]; lines outside the list get no
        /// band.
        /// </summary>
        public static void Apply(TextEditor editor, IReadOnlyList<JsonLineDiff.Row> rows, bool leftSide)
        {
            // remove previous diff renderer if editor is reused
            for (int i = editor.TextArea.TextView.BackgroundRenderers.Count - 1; i >= 0; i--)
            {
                // Walking the list backwards lets RemoveAt run without shifting the indices still
                // to be checked.
                if (editor.TextArea.TextView.BackgroundRenderers[i] is DiffLineBackgroundRenderer)
                    editor.TextArea.TextView.BackgroundRenderers.RemoveAt(i);
            }

            editor.TextArea.TextView.BackgroundRenderers.Add(
                new DiffLineBackgroundRenderer(lineIndex =>
                {
                    // The lambda captures rows, so every later redraw reads the same list that was
                    // passed in here.
                    if (lineIndex < 0 || lineIndex >= rows.Count)
                        return null;

                    var kind = rows[lineIndex].Kind;
                    if (leftSide)
                    {
                        if (kind == JsonLineDiff.Kind.Removed) return RemovedBrush;
                        if (kind == JsonLineDiff.Kind.Added) return SpacerBrush;
                        return null;
                    }

                    if (kind == JsonLineDiff.Kind.Added) return AddedBrush;
                    if (kind == JsonLineDiff.Kind.Removed) return SpacerBrush;
                    return null;
                }));
        }

        /// <summary>
        /// A frozen brush is read-only, so one instance can be shared by every renderer.
        /// </summary>
        private static Brush Freeze(Color c)
        {
            var b = new SolidColorBrush(c);
            b.Freeze();
            return b;
        }
    }
}
