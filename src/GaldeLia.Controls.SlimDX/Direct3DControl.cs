/*
 * Hosts Direct3D 9 rendering inside a Windows Forms control. One Direct3D device is shared by
 * every instance through static members, while each control owns its own swap chain, back buffer
 * and depth-stencil surface. Construction creates the shared Direct3D or Direct3DEx object and the
 * device on first use, then builds the control's swap chain. Painting binds that control's
 * surfaces, raises Paint between BeginScene and EndScene, and presents the swap chain. A lost
 * device or a resize clears a ready flag, and the next paint tests the device and resets it, with
 * the static DeviceLost and DeviceReset events making every control drop and rebuild its swap
 * chain around the reset.
 */
using System;
using System.Windows.Forms;
using SlimDX.Direct3D9;
using SlimDX.Windows;
using SlimDX;
using System.Threading;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using GaldeLia.Utilities;
using System.Security.Permissions;

namespace GaldeLia.Controls.SlimDX
{
    /// <summary>
    /// Result of VideoCardSettings, which sets at most one of the three flags: an unusable hardware
    /// device, a 16-bit display mode, or a 32-bit display mode.
    /// </summary>
    public struct VideoCardCheckResults
    {
        private bool deviceNotValid;
        private bool sixteenBit;
        private bool thirtyTwoBit;

        public VideoCardCheckResults(bool deviceNotValid, bool sixteenBit, bool thirtyTwoBit)
        {
            this.deviceNotValid = deviceNotValid;
            this.sixteenBit = sixteenBit;
            this.thirtyTwoBit = thirtyTwoBit;
        }

        #region Properties

        public bool DeviceNotValid
        {
            get { return deviceNotValid; }
            set { deviceNotValid = value; }
        }

        public bool SixteenBit
        {
            get { return sixteenBit; }
            set { sixteenBit = value; }
        }

        public bool ThirtyTwoBit
        {
            get { return thirtyTwoBit; }
            set { thirtyTwoBit = value; }
        }

        #endregion Properties
    }

    public class Direct3DControl : UserControl
    {
        /// <summary>
        /// Raised when the device is lost
        /// </summary>
        public static event EventHandler DeviceLost;
        /// <summary>
        /// Raised when the device is reset
        /// </summary>
        public static event EventHandler DeviceReset;

        /// <summary>
        /// One device for all controls; the first constructed control creates it with its own
        /// window handle, and later controls only add swap chains to it.
        /// </summary>
        private static Device device;
        /// <summary>
        /// Static so that a scene begun by one control stops another control's paint from calling
        /// BeginScene again before EndScene.
        /// </summary>
        private static bool inScene;
        private SwapChain swapChain;
        private Surface backBuffer;
        private Surface depthStencilBuffer;
        private PresentParameters presentParameters;
        /// <summary>
        /// The line and triangle limits are rounded down from the device caps in
        /// InitializeDirect3D.
        /// </summary>
        private static int maxLineListPrimitiveCount;
        private static int maxTriangleListPrimitiveCount;
        /// <summary>
        /// Order is preference: SetBestDepthStencilFormat keeps the first format the adapter
        /// accepts, so D32 wins over D24X8, and both win over D16.
        /// </summary>
        private readonly Format[] depthStencilFormats = new Format[] { 
            Format.D32, 
            Format.D24X8, 
            Format.D16 };
        /// <summary>
        /// VideoCardSettings reads these by index: entry 0 means a 32-bit display, and entries 1
        /// and 2 mean a 16-bit one.
        /// </summary>
        private static readonly Format[] allowedDisplayFormats = new Format[]{ 
            Format.X8R8G8B8,
            Format.X1R5G5B5,
            Format.R5G6B5};
        /// <summary>
        /// False means the device or this control's size needs attention; OnPaint then goes through
        /// ReadyToRender's cooperative-level test and reset before drawing.
        /// </summary>
        private bool oKToRender = true;
        private Format bestDepthStencilFormat;
        private static Direct3DEx direct3DEx;
        private static Direct3D direct3D;
        /// <summary>
        /// Chooses whether the Direct3DEx or the plain Direct3D object answers queries and creates
        /// the device; it is set only by CreateDirect3D.
        /// </summary>
        private static bool wDDMDriver;

        public Direct3DControl()
        {
            // Window styles are set first; InitializeDirect3D then reads Handle, which creates the
            // window if it does not exist yet.
            InitializeComponent();
            InitializeDirect3D();
        }

        #region Properties

        private SwapChain SwapChain
        {
            get { return swapChain; }
            set { swapChain = value; }
        }

        private Surface BackBuffer
        {
            get { return backBuffer; }
            set { backBuffer = value; }
        }

        private static Direct3DEx Direct3DEx
        {
            get { return direct3DEx; }
            set { direct3DEx = value; }
        }

        private static Direct3D Direct3D
        {
            get { return direct3D; }
            set { direct3D = value; }
        }

        private Surface DepthStencilBuffer
        {
            get { return depthStencilBuffer; }
            set { depthStencilBuffer = value; }
        }

        private PresentParameters PresentParameters
        {
            get { return presentParameters; }
            set { presentParameters = value; }
        } 

        private Format[] DepthStencilFormats
        {
            get { return depthStencilFormats; }
        }

        private Format BestDepthStencilFormat
        {
            get { return bestDepthStencilFormat; }
            set { bestDepthStencilFormat = value; }
        }

        private static Format[] AllowedDisplayFormats
        {
            get { return allowedDisplayFormats; }
        }

        public static Device Device
        {
            get { return device; }
            set { device = value; }
        }

        public static int MaxLineListPrimitiveCount
        {
            get { return maxLineListPrimitiveCount; }
        }

        public static int MaxTriangleListPrimitiveCount
        {
            get { return maxTriangleListPrimitiveCount; }
        }   

        public static bool InScene
        {
            get { return inScene; }
            set { inScene = value; }
        }

        private static bool WDDMDriver
        {
            get { return wDDMDriver; }
            set { wDDMDriver = value; }
        }

        private bool OKToRender
        {
            get { return oKToRender; }
            set { oKToRender = value; }
        }


        #endregion Properties

        #region Initialization

        /// <summary>
        /// Opaque with user painting in WM_PAINT means Windows Forms never fills the background,
        /// leaving the whole client area to the Direct3D present.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackColor = System.Drawing.SystemColors.Window;
            this.SetStyle(ControlStyles.Opaque, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Order matters: the Direct3D object must exist before formats can be checked, and the
        /// depth format must be chosen before CreatePresentParameters copies it.
        /// </summary>
        private void InitializeDirect3D()
        {
            OKToRender = true;
            CreateDirect3D();
            SetBestDepthStencilFormat();
            CreatePresentParameters();

            Capabilities caps;
            if (WDDMDriver)
            {
                caps = Direct3DEx.GetDeviceCaps(0, DeviceType.Hardware);
            }
            else
            {
                caps = Direct3D.GetDeviceCaps(0, DeviceType.Hardware);
            }
            CreateFlags flags;
            // Hardware vertex processing is chosen only when the adapter reports hardware
            // transform and lighting; FpuPreserve keeps Direct3D from lowering the FPU precision
            // used by the rest of the .NET code.
            if ((caps.DeviceCaps & DeviceCaps.HWTransformAndLight) > 0)
            {
                flags = CreateFlags.HardwareVertexProcessing | CreateFlags.FpuPreserve;
            }
            else
            {
                flags = CreateFlags.SoftwareVertexProcessing | CreateFlags.FpuPreserve;
            }

            // Rounded down to an even number: a count of 7 becomes 6, while 10 stays 10.
            if (Math.IsOdd(caps.MaxPrimitiveCount))
            {
                maxLineListPrimitiveCount = caps.MaxPrimitiveCount - 1;
            }
            else
            {
                maxLineListPrimitiveCount = caps.MaxPrimitiveCount;
            }

            // Rounded down to a multiple of three: a count of 10 gives 9, while 9 stays 9.
            if (caps.MaxPrimitiveCount % 3 == 0)
            {
                maxTriangleListPrimitiveCount = caps.MaxPrimitiveCount;
            }
            else
            {
                maxTriangleListPrimitiveCount = (caps.MaxPrimitiveCount / 3) * 3;
            }

            // The device is created only once and each later control reuses it; a device disposed
            // by DisposeDevice is replaced here.
            if( (Device == null) || (Device != null && Device.Disposed ) )
            {
                if (WDDMDriver)
                {
                    Device = new DeviceEx(Direct3DEx, 0, DeviceType.Hardware, Handle, flags, PresentParameters);
                }
                else
                {
                    Device = new Device(Direct3D, 0, DeviceType.Hardware, Handle, flags, PresentParameters);
                }
            }

            // Every control, including the one that created the device, renders through its own
            // additional swap chain rather than the device's implicit one.
            CreateSwapChain();

            // bind event handlers
            Direct3DControl.DeviceLost += new EventHandler(InternalDeviceLost);
            // These are static events, so a reset started by any control reaches every live
            // control; Dispose removes these handlers.
            Direct3DControl.DeviceReset += new EventHandler(InternalDeviceReset);
        }

        /// <summary>
        /// Shared between all controls and VideoCardSettings. It returns early while an undisposed
        /// object exists, so only the first call creates one.
        /// </summary>
        private static void CreateDirect3D()
        {
            if (Utility.IsWindowsVistaOrAbove)
            {
                if ((Direct3DEx != null && !Direct3DEx.Disposed) || 
                    (Direct3D != null && !Direct3D.Disposed))
                {
                    return;
                }

                // On Vista or later Direct3DEx is tried first; if it cannot be created, the plain
                // Direct3D object is used and the driver flag is cleared.
                try
                {
                    Direct3DEx = new Direct3DEx();
                    WDDMDriver = true;
                }
                catch (Direct3D9NotFoundException)
                {
                    Direct3D = new Direct3D();
                    WDDMDriver = false;
                }
                catch (Direct3D9Exception)
                {
                    Direct3D = new Direct3D();
                    WDDMDriver = false;
                }
            }
            else
            {
                if (Direct3D != null && !Direct3D.Disposed)
                {
                    return;
                }

                Direct3D = new Direct3D();
                WDDMDriver = false;
            }
        }

        protected virtual void OnDeviceLost(EventArgs e)
        {
            if (DeviceLost != null)
            {
                DeviceLost(this, e);
            }
        }

        protected virtual void OnDeviceReset(EventArgs e)
        {
            if (DeviceReset != null)
            {
                DeviceReset(this, e);
            }
        }

        /// <summary>
        /// Raised for every control before Device.Reset, releasing this control's swap chain and
        /// surfaces ahead of the reset.
        /// </summary>
        private void InternalDeviceLost(object sender, EventArgs e)
        {
            DisposeSwapChain();
        }

        /// <summary>
        /// Rebuilds the swap chain at the control's current size after a successful reset.
        /// </summary>
        private void InternalDeviceReset(object sender, EventArgs e)
        {
            CreateSwapChain();    
        }
        
        /// <summary>
        /// Rebuilt from the current Width and Height each time a swap chain is made. An Unknown
        /// back-buffer format in windowed mode takes the display's format, and Immediate presents
        /// without waiting for vertical sync.
        /// </summary>
        private void CreatePresentParameters()
        {
            PresentParameters = new PresentParameters();
            PresentParameters.BackBufferFormat = Format.Unknown;
            PresentParameters.BackBufferWidth = Width;
            PresentParameters.BackBufferHeight = Height;
            PresentParameters.DeviceWindowHandle = Handle;
            PresentParameters.Windowed = true;
            PresentParameters.SwapEffect = SwapEffect.Discard;
            PresentParameters.EnableAutoDepthStencil = true;
            PresentParameters.AutoDepthStencilFormat = BestDepthStencilFormat;
            PresentParameters.PresentationInterval = PresentInterval.Immediate;
        }

        /// <summary>
        /// Walks DepthStencilFormats in order against adapter 0's current display mode, which
        /// serves as both the adapter and the render-target format. The first format that is
        /// supported as a depth-stencil surface and matches that mode is kept; if none of the three
        /// fits, it throws.
        /// </summary>
        private void SetBestDepthStencilFormat()
        {
            Format adapterFormat;
            if (WDDMDriver)
            {
                foreach (Format format in DepthStencilFormats)
                {
                    adapterFormat = Direct3DEx.Adapters[0].CurrentDisplayMode.Format;
                    if (Direct3DEx.CheckDeviceFormat(0, DeviceType.Hardware, adapterFormat, Usage.DepthStencil,
                        ResourceType.Surface, format))
                    {
                        if (Direct3DEx.CheckDepthStencilMatch(0, DeviceType.Hardware, adapterFormat, adapterFormat,
                            format))
                        {
                            BestDepthStencilFormat = format;
                            return;
                        }
                    }
                }
            }
            else
            {
                foreach (Format format in DepthStencilFormats)
                {
                    adapterFormat = Direct3D.Adapters[0].CurrentDisplayMode.Format;

                    if (Direct3D.CheckDeviceFormat(0, DeviceType.Hardware, adapterFormat, Usage.DepthStencil,
                        ResourceType.Surface, format))
                    {
                        if (Direct3D.CheckDepthStencilMatch(0, DeviceType.Hardware, adapterFormat, adapterFormat,
                            format))
                        {
                            BestDepthStencilFormat = format;
                            return;
                        }
                    }
                }
            }
            throw new Direct3D9Exception("Unable to find compatable depth stencil format");
        }

        private void CreateSwapChain()
        {
            CreatePresentParameters();
            // With zero width or height there is nothing to draw into; any old swap chain is kept
            // and nothing new is made.
            if (Width == 0 || Height == 0)
            {
                return;
            }

            DisposeSwapChain();

            // The depth-stencil surface is created separately because additional swap chains do
            // not get the device's automatic one, and it is sized to the back buffer's actual
            // dimensions.
            SwapChain = new SwapChain(Device, PresentParameters);
            BackBuffer = SwapChain.GetBackBuffer(0);
            DepthStencilBuffer = Surface.CreateDepthStencil(Device, BackBuffer.Description.Width, BackBuffer.Description.Height,
                PresentParameters.AutoDepthStencilFormat, MultisampleType.None, 0, true);
        }

        /// <summary>
        /// Each object is checked for null and for prior disposal, so calling this twice, or before
        /// any swap chain exists, does nothing more.
        /// </summary>
        private void DisposeSwapChain()
        {
            if (SwapChain != null && !SwapChain.Disposed)
            {
                SwapChain.Dispose();
            }

            if (BackBuffer != null && !BackBuffer.Disposed)
            {
                BackBuffer.Dispose();
            }

            if (DepthStencilBuffer != null && !DepthStencilBuffer.Disposed)
            {
                DepthStencilBuffer.Dispose();
            }
        }

        /// <summary>
        /// Every control drops its swap chain before Reset, which uses this control's stored
        /// present parameters. On failure DeviceReset is not raised, so the swap chains stay
        /// released until a later paint retries the reset.
        /// </summary>
        private Result ResetDevice()
        {
            OnDeviceLost(EventArgs.Empty);

            Result result = Device.Reset(PresentParameters);
            if (result.IsFailure)
            {
                return result;
            }

            OnDeviceReset(EventArgs.Empty);

            return result;
        }

        /// <summary>
        /// Polls the device after a loss or resize. A still-lost device waits 50 ms, a recoverable
        /// one is reset, an internal driver error waits 100 ms, and other codes change nothing.
        /// While the device is not ready, Invalidate queues another paint, so polling repeats
        /// through the message loop.
        /// </summary>
        private bool ReadyToRender()
        {
            if (OKToRender)
            {
                return true;
            }

            Result test = Device.TestCooperativeLevel();

            if (test == ResultCode.DeviceLost)
            {
                Thread.Sleep(50);
            }
            else if (test.IsSuccess || test == ResultCode.DeviceNotReset)
            {
                OKToRender = ResetDevice().IsSuccess;
            }
            else if (test == ResultCode.DriverInternalError)
            {
                Thread.Sleep(100);
            } 

            if(!OKToRender)
            {
                Invalidate();
            }

            return OKToRender;
        }

        #endregion Initialization

        /// <summary>
        /// Checks to ensure the video card is the correct format to use this control
        /// </summary>
        /// <returns>the results of the check</returns>
        public static VideoCardCheckResults VideoCardSettings()
        {
            // Makes sure the shared Direct3D object exists, so this can be called before any
            // control is built.
            CreateDirect3D();
            Format adapterFormat;

            if (WDDMDriver)
            {
                adapterFormat = Direct3DEx.Adapters[0].CurrentDisplayMode.Format;

                // Checks for a windowed hardware device that uses the display format as its back
                // buffer format; failure marks the device as not valid.
                if (!Direct3DEx.CheckDeviceType(0, DeviceType.Hardware, adapterFormat, adapterFormat, true))
                {
                    return new VideoCardCheckResults(true, false, false);
                }

                // X8R8G8B8 reports 32-bit, and X1R5G5B5 or R5G6B5 report 16-bit; any other display
                // format falls through to the exception below.
                if (adapterFormat == AllowedDisplayFormats[0])
                {
                    return new VideoCardCheckResults(false, false, true);
                }
                else if (adapterFormat == AllowedDisplayFormats[1] ||
                        adapterFormat == AllowedDisplayFormats[2])
                {
                    return new VideoCardCheckResults(false, true, false);
                }
            }
            else
            {
                adapterFormat = Direct3D.Adapters[0].CurrentDisplayMode.Format; 

                if (!Direct3D.CheckDeviceType(0, DeviceType.Hardware, adapterFormat, adapterFormat, true))
                {
                    return new VideoCardCheckResults(true, false, false);
                }

                if (adapterFormat == AllowedDisplayFormats[0])
                {
                    return new VideoCardCheckResults(false, false, true);
                }
                else if (adapterFormat == AllowedDisplayFormats[1] ||
                        adapterFormat == AllowedDisplayFormats[2])
                {
                    return new VideoCardCheckResults(false, true, false);
                }
            }
            throw new Direct3D9Exception("Display not set to any known formats");
        }

        /// <summary>
        /// Used to dispose device when application is closing
        /// </summary>
        public static void DisposeDevice()
        {
            // Disposes only the shared objects, not any control's swap chain, and releases just
            // the Direct3D object that WDDMDriver selects. A control constructed afterwards
            // creates a new device.
            if (Device != null && !Device.Disposed)
            {
                Device.Dispose();
            }

            if (WDDMDriver)
            {
                if (Direct3DEx != null && !Direct3DEx.Disposed)
                {
                    Direct3DEx.Dispose();
                }
            }
            else
            {
                if (Direct3D != null && !Direct3D.Disposed)
                {
                    Direct3D.Dispose();
                }
            }
        }

        /// <summary>
        /// Renders device
        /// This and the OnPaintBackground method are what allows the render control to
        /// be transparent
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Nothing is drawn before a device exists or after DisposeDevice.
            if (Device == null || Device.Disposed)
            {
                return;
            }

            if (!ReadyToRender())
            {
                return;
            }

            try
            {
                // When another control holds the scene open, this control skips drawing but still
                // presents its back buffer below.
                if (!DesignMode && !InScene)
                {
                    Device.SetRenderTarget(0, BackBuffer);
                    Device.DepthStencilSurface = DepthStencilBuffer;
                    // Only the depth buffer is cleared to 1.0; the colour target keeps its old
                    // contents, and Paint handlers draw into this control's back buffer.
                    Device.Clear(ClearFlags.ZBuffer, (Color4)Color.White, 1.0f, 0);
                    InScene = true;
                    // The flag is cleared even when the scene fails, so a lost device or a
                    // failing Paint handler does not stop every panel from drawing again.
                    try
                    {
                        Device.BeginScene();

                        // Raises Paint, where handlers issue draw calls on the static Device.
                        base.OnPaint(e);

                        Device.EndScene();
                    }
                    finally
                    {
                        InScene = false;
                    }
                }
                else if (DesignMode)
                {
                    // In the designer no scene runs; the colour target is cleared to white so the
                    // control shows a blank area.
                    Device.SetRenderTarget(0, BackBuffer);
                    Device.DepthStencilSurface = DepthStencilBuffer;
                    Device.Clear(ClearFlags.Target, (Color4)Color.White, 1.0f, 0);
                }

                // A failed present is treated like a lost device: the flag is cleared and the next
                // paint goes through ReadyToRender.
                if (SwapChain.Present(Present.None).IsFailure)
                {
                    OKToRender = false;
                    this.Invalidate();
                }
            }
            catch (Direct3D9Exception d3e)
            {
                // need to catch directx exceptions
                 if (d3e.ResultCode == ResultCode.DeviceLost ||
                     d3e.ResultCode == ResultCode.DeviceNotReset)
                 {
                     // Lost or not-reset devices are recovered on a later paint; other Direct3D
                     // errors propagate to the caller.
                     OKToRender = false; 
                     this.Invalidate();
                 }
                 else
                 {
                     throw;
                 }
            }
        }

        /// <summary>
        /// Resize event.  Need for SlimDX.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnResize(EventArgs e)
        {
            // Nothing is rebuilt here. Clearing the flag makes the next paint reset the device,
            // and the DeviceReset handlers then recreate every swap chain at its new size.
            if( Width != 0 && Height != 0 && !Device.Disposed)
            {
                OKToRender = false;
            }
            base.OnResize(e);
        }   

        /// <summary>
        /// This is what allows the render control to be transparent
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// Dispose of device at end of life span
        /// </summary>
        /// <param name="disposing">true if disposing managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // A new delegate over the same instance and method compares equal, so this removes the
            // handlers added in InitializeDirect3D.
            if (disposing)
            {
                // unsubscribe from events
                Direct3DControl.DeviceLost -= new EventHandler(InternalDeviceLost);
                Direct3DControl.DeviceReset -= new EventHandler(InternalDeviceReset);
            }

            // Runs whether or not disposing is true; the shared Device is left alone for
            // DisposeDevice.
            DisposeSwapChain();
            base.Dispose(disposing);
        }
    }
}
