// Stand-in for the control processor runtime: namespaces the modules import but take nothing from.
namespace Crestron.SimplSharp.CrestronIO { internal class Placeholder { } }
namespace Crestron.SimplSharpPro { internal class Placeholder { } }
namespace Crestron.SimplSharpPro.CrestronThread { internal class Placeholder { } }
namespace Crestron.SimplSharpPro.Diagnostics { internal class Placeholder { } }
namespace Crestron.SimplSharpPro.DeviceSupport { internal class Placeholder { } }
namespace Crestron.SimplSharpPro.CrestronSockets { internal class Placeholder { } }
namespace Amib.Threading { internal class Placeholder { } }
