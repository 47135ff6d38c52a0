/*
 * Checks the static state that Direct3DControl panels share: one Device for all panels, a separate
 * SwapChain per panel, painting inside a scene that is closed once Refresh returns, and a resize
 * that raises DeviceLost and DeviceReset once each and rebuilds only the resized panel's swap
 * chain. The private swapChain field and the static event fields are read by reflection, so
 * renaming them breaks these tests. Static handlers are removed in finally blocks because the
 * device and its events outlive each form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GaldeLia.Controls.SlimDX;
using SlimDX.Direct3D9;
using Xunit;

namespace GaldeLiaTests
{
    /// <summary>The Direct3D panel on the SlimDX stand-in.</summary>
    public class Direct3DControlTests
    {
        private static SwapChain SwapChainOf(Direct3DControl panel)
        {
            return Ui.Field<SwapChain>(panel, "swapChain");
        }

        /// <summary>
        /// Reads the private static delegate field that stores an event's handlers; a null field
        /// means nobody subscribed, giving 0.
        /// </summary>
        private static int Subscribers(string eventName)
        {
            Delegate handlers = (Delegate)typeof(Direct3DControl)
                .GetField(eventName, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return handlers == null ? 0 : handlers.GetInvocationList().Length;
        }

        [Fact]
        public void PanelsShareOneDevicePaintInASceneAndRebuildTheirSwapChainAfterAResize()
        {
            using (Form form = new Form())
            {
                form.ClientSize = new Size(400, 300);
                Direct3DControl first = new Direct3DControl();
                first.Size = new Size(200, 100);
                form.Controls.Add(first);
                // Device is read after the first panel is added and before the second exists, so
                // the Same assertion below proves the second panel reused it.
                Device device = Direct3DControl.Device;
                Direct3DControl second = new Direct3DControl();
                form.Controls.Add(second);
                Ui.Show(form);

                Assert.NotNull(device);
                Assert.Same(device, Direct3DControl.Device);
                Assert.NotSame(SwapChainOf(first), SwapChainOf(second));
                // The limits must be whole multiples of the vertices per primitive: 1000000 is
                // even, and 999999 is 333333 × 3.
                Assert.Equal(0, Direct3DControl.MaxLineListPrimitiveCount % 2);
                Assert.Equal(0, Direct3DControl.MaxTriangleListPrimitiveCount % 3);
                Assert.Equal(1000000, Direct3DControl.MaxLineListPrimitiveCount);
                Assert.Equal(999999, Direct3DControl.MaxTriangleListPrimitiveCount);

                bool paintedInScene = false;
                // InScene is captured inside the paint handler, where it must be true, and read
                // again after Refresh returns, where it must be false.
                first.Paint += delegate { paintedInScene = Direct3DControl.InScene; };
                first.Refresh();
                Assert.True(paintedInScene);
                Assert.False(Direct3DControl.InScene);

                int lost = 0;
                int reset = 0;
                EventHandler onLost = delegate { lost++; };
                EventHandler onReset = delegate { reset++; };
                Direct3DControl.DeviceLost += onLost;
                Direct3DControl.DeviceReset += onReset;
                try
                {
                    SwapChain before = SwapChainOf(first);
                    // Growing the panel from 200×100 to 320×240 and repainting gives exactly one
                    // lost/reset cycle, disposes the old swap chain and sizes the new back buffer
                    // 320×240, while the second panel keeps its chain.
                    first.Size = new Size(320, 240);
                    first.Refresh();

                    Assert.Equal(1, lost);
                    Assert.Equal(1, reset);
                    Assert.True(before.Disposed);
                    Assert.Equal(320, SwapChainOf(first).GetBackBuffer(0).Description.Width);
                    Assert.Equal(240, SwapChainOf(first).GetBackBuffer(0).Description.Height);
                    Assert.False(SwapChainOf(second).Disposed);
                }
                finally
                {
                    Direct3DControl.DeviceLost -= onLost;
                    Direct3DControl.DeviceReset -= onReset;
                }

                // A paint handler that throws must let Direct3D9Exception escape OnPaint, and the
                // Refresh after it is removed must still paint inside a scene.
                PaintEventHandler failing = delegate { throw new Direct3D9Exception("The draw call failed."); };
                first.Paint += failing;
                using (Graphics graphics = first.CreateGraphics())
                {
                    Assert.Throws<Direct3D9Exception>(() => Ui.Call(first, "OnPaint", new PaintEventArgs(graphics, first.ClientRectangle)));
                }
                first.Paint -= failing;
                paintedInScene = false;
                first.Refresh();
                Assert.True(paintedInScene);

                // Disposing a panel removes exactly one DeviceLost subscriber and disposes its
                // swap chain.
                int subscribers = Subscribers("DeviceLost");
                second.Dispose();
                Assert.Equal(subscribers - 1, Subscribers("DeviceLost"));
                Assert.True(SwapChainOf(second).Disposed);
            }
        }

        [Fact]
        public void VideoCardSettingsReportTheDisplayFormatAndDisposeDeviceReleasesIt()
        {
            // ThirtyTwoBit follows a primary screen depth of 24 bits or more and SixteenBit a
            // depth of exactly 16, so an 8-bit screen sets neither.
            VideoCardCheckResults results = Direct3DControl.VideoCardSettings();
            Assert.False(results.DeviceNotValid);
            Assert.Equal(Screen.PrimaryScreen.BitsPerPixel >= 24, results.ThirtyTwoBit);
            Assert.Equal(Screen.PrimaryScreen.BitsPerPixel == 16, results.SixteenBit);

            using (Form form = new Form())
            {
                Direct3DControl panel = new Direct3DControl();
                form.Controls.Add(panel);
                Device device = Direct3DControl.Device;

                // DisposeDevice disposes the shared device, and the next panel creates a fresh
                // live one, so a Device reference taken earlier is stale afterwards.
                Direct3DControl.DisposeDevice();
                Assert.True(device.Disposed);

                Direct3DControl next = new Direct3DControl();
                form.Controls.Add(next);
                Assert.NotSame(device, Direct3DControl.Device);
                Assert.False(Direct3DControl.Device.Disposed);
            }
        }
    }
}
