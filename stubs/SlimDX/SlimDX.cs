// Plain stand-in for SlimDX's Direct3D 9, a renderer that is not rebuilt here: the types and
// members that GaldeLia's Direct3DControl calls. One adapter reports the display's format and
// fixed capabilities; draw calls draw nothing and every result reports success.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SlimDX
{
    /// <summary>The outcome of a call.</summary>
    public struct Result : IEquatable<Result>
    {
        private readonly int code;

        /// <summary>Initializes a new instance of the <see cref="Result"/> struct.</summary>
        public Result(int code)
        {
            this.code = code;
        }

        /// <summary>Gets the code of the result.</summary>
        public int Code
        {
            get { return code; }
        }

        /// <summary>Gets a value indicating whether the call succeeded.</summary>
        public bool IsSuccess
        {
            get { return code >= 0; }
        }

        /// <summary>Gets a value indicating whether the call failed.</summary>
        public bool IsFailure
        {
            get { return code < 0; }
        }

        /// <summary>Compares two results.</summary>
        public static bool operator ==(Result left, Result right)
        {
            return left.code == right.code;
        }

        /// <summary>Compares two results.</summary>
        public static bool operator !=(Result left, Result right)
        {
            return left.code != right.code;
        }

        /// <summary>Compares with another result.</summary>
        public bool Equals(Result other)
        {
            return code == other.code;
        }

        /// <summary>Compares with another object.</summary>
        public override bool Equals(object obj)
        {
            return obj is Result && Equals((Result)obj);
        }

        /// <summary>Gets the hash code.</summary>
        public override int GetHashCode()
        {
            return code;
        }
    }

    /// <summary>A colour with red, green, blue and alpha parts from 0 to 1.</summary>
    public struct Color4
    {
        private readonly float red;
        private readonly float green;
        private readonly float blue;
        private readonly float alpha;

        /// <summary>Initializes a new instance of the <see cref="Color4"/> struct.</summary>
        public Color4(float alpha, float red, float green, float blue)
        {
            this.alpha = alpha;
            this.red = red;
            this.green = green;
            this.blue = blue;
        }

        /// <summary>Converts a GDI+ colour.</summary>
        public static explicit operator Color4(Color color)
        {
            return new Color4(color.A / 255f, color.R / 255f, color.G / 255f, color.B / 255f);
        }
    }

    /// <summary>Base of the objects that are released by Dispose.</summary>
    public abstract class ComObject : IDisposable
    {
        private bool disposed;

        /// <summary>Gets a value indicating whether the object has been released.</summary>
        public bool Disposed
        {
            get { return disposed; }
        }

        /// <summary>Releases the object.</summary>
        public void Dispose()
        {
            disposed = true;
            GC.SuppressFinalize(this);
        }
    }
}

namespace SlimDX.Windows
{
    /// <summary>Window helpers (none are called).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace SlimDX.Direct3D9
{
    /// <summary>Surface and display formats.</summary>
    public enum Format
    {
        /// <summary>Unknown: the current display format.</summary>
        Unknown = 0,
        /// <summary>32-bit RGB.</summary>
        X8R8G8B8 = 22,
        /// <summary>16-bit RGB 5-6-5.</summary>
        R5G6B5 = 23,
        /// <summary>16-bit RGB 5-5-5.</summary>
        X1R5G5B5 = 24,
        /// <summary>32-bit depth.</summary>
        D32 = 71,
        /// <summary>24-bit depth.</summary>
        D24X8 = 77,
        /// <summary>16-bit depth.</summary>
        D16 = 80
    }

    /// <summary>The kind of device.</summary>
    public enum DeviceType
    {
        /// <summary>Hardware rasterization.</summary>
        Hardware = 1
    }

    /// <summary>How a device is created.</summary>
    [Flags]
    public enum CreateFlags
    {
        /// <summary>None.</summary>
        None = 0,
        /// <summary>Keep the floating-point precision.</summary>
        FpuPreserve = 2,
        /// <summary>Software vertex processing.</summary>
        SoftwareVertexProcessing = 32,
        /// <summary>Hardware vertex processing.</summary>
        HardwareVertexProcessing = 64
    }

    /// <summary>Device capabilities.</summary>
    [Flags]
    public enum DeviceCaps
    {
        /// <summary>None.</summary>
        None = 0,
        /// <summary>Hardware transform and lighting.</summary>
        HWTransformAndLight = 0x10000
    }

    /// <summary>How a resource is used.</summary>
    public enum Usage
    {
        /// <summary>None.</summary>
        None = 0,
        /// <summary>A depth stencil.</summary>
        DepthStencil = 2
    }

    /// <summary>The kind of resource.</summary>
    public enum ResourceType
    {
        /// <summary>A surface.</summary>
        Surface = 1
    }

    /// <summary>Multisampling.</summary>
    public enum MultisampleType
    {
        /// <summary>None.</summary>
        None = 0
    }

    /// <summary>What Clear clears.</summary>
    [Flags]
    public enum ClearFlags
    {
        /// <summary>The render target.</summary>
        Target = 1,
        /// <summary>The depth buffer.</summary>
        ZBuffer = 2
    }

    /// <summary>How a swap chain presents.</summary>
    [Flags]
    public enum Present
    {
        /// <summary>None.</summary>
        None = 0
    }

    /// <summary>How the back buffers are swapped.</summary>
    public enum SwapEffect
    {
        /// <summary>Discard.</summary>
        Discard = 1
    }

    /// <summary>How often presents wait for the display.</summary>
    public enum PresentInterval
    {
        /// <summary>At once.</summary>
        Immediate = -2147483648
    }

    /// <summary>Well-known results.</summary>
    public static class ResultCode
    {
        /// <summary>Success.</summary>
        public static readonly Result Success = new Result(0);
        /// <summary>The device is lost.</summary>
        public static readonly Result DeviceLost = new Result(unchecked((int)0x88760868));
        /// <summary>The device is lost and can be reset.</summary>
        public static readonly Result DeviceNotReset = new Result(unchecked((int)0x88760869));
        /// <summary>The driver failed.</summary>
        public static readonly Result DriverInternalError = new Result(unchecked((int)0x88760827));
    }

    /// <summary>A Direct3D failure.</summary>
    [Serializable]
    public class Direct3D9Exception : Exception
    {
        private readonly Result resultCode;

        /// <summary>Initializes a new instance of the <see cref="Direct3D9Exception"/> class.</summary>
        public Direct3D9Exception(string message)
            : base(message)
        {
            resultCode = new Result(-1);
        }

        /// <summary>Gets the result of the failed call.</summary>
        public Result ResultCode
        {
            get { return resultCode; }
        }
    }

    /// <summary>Direct3D 9 is not installed.</summary>
    [Serializable]
    public class Direct3D9NotFoundException : Exception
    {
        /// <summary>Initializes a new instance of the <see cref="Direct3D9NotFoundException"/> class.</summary>
        public Direct3D9NotFoundException(string message)
            : base(message)
        {
        }
    }

    /// <summary>A display mode.</summary>
    public struct DisplayMode
    {
        private readonly Format format;

        internal DisplayMode(Format format)
        {
            this.format = format;
        }

        /// <summary>Gets the format.</summary>
        public Format Format
        {
            get { return format; }
        }
    }

    /// <summary>The one adapter: the display this program runs on.</summary>
    public class AdapterInformation
    {
        /// <summary>Gets the current display mode: the primary screen's colour depth as a format.</summary>
        public DisplayMode CurrentDisplayMode
        {
            get
            {
                Format format;
                switch (Screen.PrimaryScreen.BitsPerPixel)
                {
                    case 32:
                    case 24:
                        format = Format.X8R8G8B8;
                        break;
                    case 16:
                        format = Format.R5G6B5;
                        break;
                    case 15:
                        format = Format.X1R5G5B5;
                        break;
                    default:
                        format = Format.Unknown;
                        break;
                }
                return new DisplayMode(format);
            }
        }
    }

    /// <summary>The adapters of a Direct3D object.</summary>
    public class AdapterCollection
    {
        private readonly AdapterInformation adapter = new AdapterInformation();

        /// <summary>Gets an adapter; there is one.</summary>
        public AdapterInformation this[int index]
        {
            get
            {
                if (index != 0)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return adapter;
            }
        }
    }

    /// <summary>Device capabilities.</summary>
    public class Capabilities
    {
        /// <summary>Gets the device capabilities: hardware transform and lighting.</summary>
        public DeviceCaps DeviceCaps
        {
            get { return DeviceCaps.HWTransformAndLight; }
        }

        /// <summary>Gets the most primitives one draw call takes.</summary>
        public int MaxPrimitiveCount
        {
            get { return 1000001; }
        }
    }

    /// <summary>The Direct3D 9 object.</summary>
    public class Direct3D : ComObject
    {
        private readonly AdapterCollection adapters = new AdapterCollection();

        /// <summary>Gets the adapters.</summary>
        public AdapterCollection Adapters
        {
            get { return adapters; }
        }

        /// <summary>Gets the capabilities of a device.</summary>
        public Capabilities GetDeviceCaps(int adapter, DeviceType type)
        {
            return new Capabilities();
        }

        /// <summary>Tells whether a resource format can be used on the adapter.</summary>
        public bool CheckDeviceFormat(int adapter, DeviceType type, Format adapterFormat, Usage usage,
            ResourceType resourceType, Format checkFormat)
        {
            return adapterFormat != Format.Unknown;
        }

        /// <summary>Tells whether a depth format fits the render target format.</summary>
        public bool CheckDepthStencilMatch(int adapter, DeviceType type, Format adapterFormat,
            Format renderTargetFormat, Format depthStencilFormat)
        {
            return adapterFormat != Format.Unknown;
        }

        /// <summary>Tells whether a device can be made for the formats.</summary>
        public bool CheckDeviceType(int adapter, DeviceType type, Format adapterFormat, Format backBufferFormat,
            bool windowed)
        {
            return adapterFormat != Format.Unknown;
        }
    }

    /// <summary>The Direct3D 9Ex object.</summary>
    public class Direct3DEx : Direct3D
    {
    }

    /// <summary>How a device or swap chain presents.</summary>
    public class PresentParameters
    {
        private Format backBufferFormat;
        private int backBufferWidth;
        private int backBufferHeight;
        private IntPtr deviceWindowHandle;
        private bool windowed;
        private SwapEffect swapEffect;
        private bool enableAutoDepthStencil;
        private Format autoDepthStencilFormat;
        private PresentInterval presentationInterval;

        /// <summary>Gets or sets the back buffer format.</summary>
        public Format BackBufferFormat
        {
            get { return backBufferFormat; }
            set { backBufferFormat = value; }
        }

        /// <summary>Gets or sets the back buffer width.</summary>
        public int BackBufferWidth
        {
            get { return backBufferWidth; }
            set { backBufferWidth = value; }
        }

        /// <summary>Gets or sets the back buffer height.</summary>
        public int BackBufferHeight
        {
            get { return backBufferHeight; }
            set { backBufferHeight = value; }
        }

        /// <summary>Gets or sets the window.</summary>
        public IntPtr DeviceWindowHandle
        {
            get { return deviceWindowHandle; }
            set { deviceWindowHandle = value; }
        }

        /// <summary>Gets or sets a value indicating whether the device is windowed.</summary>
        public bool Windowed
        {
            get { return windowed; }
            set { windowed = value; }
        }

        /// <summary>Gets or sets the swap effect.</summary>
        public SwapEffect SwapEffect
        {
            get { return swapEffect; }
            set { swapEffect = value; }
        }

        /// <summary>Gets or sets a value indicating whether a depth buffer is made.</summary>
        public bool EnableAutoDepthStencil
        {
            get { return enableAutoDepthStencil; }
            set { enableAutoDepthStencil = value; }
        }

        /// <summary>Gets or sets the depth buffer format.</summary>
        public Format AutoDepthStencilFormat
        {
            get { return autoDepthStencilFormat; }
            set { autoDepthStencilFormat = value; }
        }

        /// <summary>Gets or sets the presentation interval.</summary>
        public PresentInterval PresentationInterval
        {
            get { return presentationInterval; }
            set { presentationInterval = value; }
        }
    }

    /// <summary>The size and format of a surface.</summary>
    public struct SurfaceDescription
    {
        private readonly int width;
        private readonly int height;

        internal SurfaceDescription(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>Gets the width.</summary>
        public int Width
        {
            get { return width; }
        }

        /// <summary>Gets the height.</summary>
        public int Height
        {
            get { return height; }
        }
    }

    /// <summary>A surface.</summary>
    public class Surface : ComObject
    {
        private readonly SurfaceDescription description;

        internal Surface(int width, int height)
        {
            description = new SurfaceDescription(width, height);
        }

        /// <summary>Gets the size of the surface.</summary>
        public SurfaceDescription Description
        {
            get { return description; }
        }

        /// <summary>Creates a depth stencil surface.</summary>
        public static Surface CreateDepthStencil(Device device, int width, int height, Format format,
            MultisampleType multisampleType, int multisampleQuality, bool discard)
        {
            return new Surface(width, height);
        }
    }

    /// <summary>A rendering device.</summary>
    public class Device : ComObject
    {
        private Surface depthStencilSurface;

        /// <summary>Initializes a new instance of the <see cref="Device"/> class.</summary>
        public Device(Direct3D direct3D, int adapter, DeviceType deviceType, IntPtr controlHandle,
            CreateFlags createFlags, PresentParameters presentParameters)
        {
        }

        /// <summary>Gets or sets the depth stencil surface.</summary>
        public Surface DepthStencilSurface
        {
            get { return depthStencilSurface; }
            set { depthStencilSurface = value; }
        }

        /// <summary>Tells whether the device can render: always.</summary>
        public Result TestCooperativeLevel()
        {
            return ResultCode.Success;
        }

        /// <summary>Resets the device.</summary>
        public Result Reset(PresentParameters presentParameters)
        {
            return ResultCode.Success;
        }

        /// <summary>Sets a render target.</summary>
        public Result SetRenderTarget(int targetIndex, Surface target)
        {
            return ResultCode.Success;
        }

        /// <summary>Clears the targets (draws nothing).</summary>
        public Result Clear(ClearFlags clearFlags, Color4 color, float zdepth, int stencil)
        {
            return ResultCode.Success;
        }

        /// <summary>Begins a scene.</summary>
        public Result BeginScene()
        {
            return ResultCode.Success;
        }

        /// <summary>Ends a scene.</summary>
        public Result EndScene()
        {
            return ResultCode.Success;
        }
    }

    /// <summary>A rendering device of Direct3D 9Ex.</summary>
    public class DeviceEx : Device
    {
        /// <summary>Initializes a new instance of the <see cref="DeviceEx"/> class.</summary>
        public DeviceEx(Direct3DEx direct3D, int adapter, DeviceType deviceType, IntPtr controlHandle,
            CreateFlags createFlags, PresentParameters presentParameters)
            : base(direct3D, adapter, deviceType, controlHandle, createFlags, presentParameters)
        {
        }
    }

    /// <summary>A swap chain.</summary>
    public class SwapChain : ComObject
    {
        private readonly Surface backBuffer;

        /// <summary>Initializes a new instance of the <see cref="SwapChain"/> class.</summary>
        public SwapChain(Device device, PresentParameters presentParameters)
        {
            backBuffer = new Surface(presentParameters.BackBufferWidth, presentParameters.BackBufferHeight);
        }

        /// <summary>Gets a back buffer.</summary>
        public Surface GetBackBuffer(int index)
        {
            return backBuffer;
        }

        /// <summary>Presents the back buffer (shows nothing).</summary>
        public Result Present(Present flags)
        {
            return ResultCode.Success;
        }
    }
}
