// Stands in for AvalonEdit's ICSharpCode.AvalonEdit.Rendering.TextView: draws the background renderers behind the editor's TextBox.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public sealed class TextView : FrameworkElement
    {
        private readonly TextBox _box;
        private readonly ObservableCollection<IBackgroundRenderer> _renderers = new ObservableCollection<IBackgroundRenderer>();

        internal TextView(TextBox box, TextDocument document)
        {
            _box = box;
            Document = document;
            _renderers.CollectionChanged += (_, _) => InvalidateVisual();
            _box.TextChanged += (_, _) => InvalidateVisual();
            _box.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler((_, _) =>
            {
                InvalidateVisual();
                ScrollOffsetChanged?.Invoke(this, EventArgs.Empty);
            }));
        }

        public event EventHandler ScrollOffsetChanged;

        public TextDocument Document { get; }

        public IList<IBackgroundRenderer> BackgroundRenderers => _renderers;

        public Vector ScrollOffset => new Vector(_box.HorizontalOffset, _box.VerticalOffset);

        /// <summary>The lines now in the viewport, measured on the TextBox.</summary>
        public ReadOnlyCollection<VisualLine> VisualLines
        {
            get
            {
                var lines = new List<VisualLine>();
                var first = _box.GetFirstVisibleLineIndex();
                var last = _box.GetLastVisibleLineIndex();
                for (var i = Math.Max(0, first); first >= 0 && i <= last; i++)
                {
                    var rect = _box.GetRectFromCharacterIndex(_box.GetCharacterIndexFromLineIndex(i));
                    if (rect.IsEmpty)
                        continue;
                    lines.Add(new VisualLine(new DocumentLine(i + 1), rect.Top + _box.VerticalOffset, rect.Height));
                }
                return lines.AsReadOnly();
            }
        }

        public void EnsureVisualLines()
        {
            _box.UpdateLayout();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            foreach (var renderer in _renderers)
                renderer.Draw(this, drawingContext);
        }
    }
}
