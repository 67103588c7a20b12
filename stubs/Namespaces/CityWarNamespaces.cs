// Namespaces that the city war, cruciata, big sail and profile files only import (`using`) and take
// nothing from: empty declarations compiled into the game so that those `using` lines resolve.
namespace Orion.Framework { }
namespace TalveLio { }
namespace Google.ProtocolBuffers.Collections { }
namespace ScrollView { }
namespace Srvr_CrossSvr { }
namespace ProtoBuf { }
namespace Civil.Logic.Card { }
namespace Civil.Service { }
namespace Civil.Model { }
namespace Civil.Contacts { }
namespace Build.src { }
namespace Cross { }
