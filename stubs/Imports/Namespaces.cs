// Stand-in for the namespaces that the game's files import and use nothing from: the engine's social
// platforms and the Tenjin SDK (Google/IGALogger), and HackKs (DebugConsole).
namespace UnityEngine.SocialPlatforms { }
namespace TenjinSDK { }
namespace HackKs { }
