/*
 * Animates a small SVG overlay as one pulse centred on a browser control. Show resets it to 12 px,
 * and a 35 ms WinForms timer then grows it by 4 px per tick to 36 px and shrinks it by 2 px per
 * tick until it reaches 12 px and is hidden. That takes six growing ticks and twelve shrinking
 * ticks. Dispose releases only the timer; the SVG box and browser are supplied by the caller.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ThirdRails.Helpers
{
    /// <summary>
    /// Shows a pulsing center indicator on an embedded map (SvgImageBox overlay).
    /// </summary>
    public sealed class MapCenterIndicator : IDisposable
    {
        private enum AnimationState
        {
            Growing,
            Shrinking
        }

        // Behaviour
        private const int TimerInterval = 35;
        private const int StartSize = 12;
        private const int EndSize = 36;
        private const int GrowStep = 4;
        private const int ShrinkStep = 2;

        // Dependencies
        private readonly SvgImageBox _svg;
        private readonly Control _browser;
        private readonly Timer _timer;

        // State
        private AnimationState _state;
        private int _size;
        private bool _disposed;

        public MapCenterIndicator(SvgImageBox svg, Control browser)
        {
            _svg = svg;
            _browser = browser;

            _svg.Visible = false;

            _timer = new Timer { Interval = TimerInterval };
            _timer.Tick += Timer_Tick;
        }

        public void Show()
        {
            // Stopping first lets a call made during a running pulse restart it from 12 px.
            _timer.Stop();

            _state = AnimationState.Growing;
            _size = StartSize;

            UpdatePosition();

            _svg.Visible = true;
            _svg.BringToFront();

            _timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            switch (_state)
            {
                case AnimationState.Growing:
                    _size += GrowStep;
                    if (_size >= EndSize)
                    {
                        _size = EndSize;
                        _state = AnimationState.Shrinking;
                    }
                    UpdatePosition();
                    break;

                case AnimationState.Shrinking:
                    _size -= ShrinkStep;
                    if (_size <= StartSize)
                    {
                        _timer.Stop();
                        _svg.Visible = false;
                        return;
                    }
                    UpdatePosition();
                    break;
            }
        }

        private void UpdatePosition()
        {
            _svg.Width = _size;
            _svg.Height = _size;

            // Centres within the browser's bounds in its parent's coordinates; integer division
            // rounds down, so an 801 px wide browser and a 12 px box give an offset of 394.
            _svg.Left = _browser.Left + (_browser.Width - _svg.Width) / 2;
            _svg.Top = _browser.Top + (_browser.Height - _svg.Height) / 2;

            _svg.BringToFront();
        }

        public void Dispose()
        {
            // A second Dispose does nothing.
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            _timer.Stop();
            _timer.Tick -= Timer_Tick;
            _timer.Dispose();
        }
    }
}
