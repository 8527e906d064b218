// Plain stand-ins for the hosts: BepInEx, Unity, the game's classes, and HarmonyX's UnpatchSelf.
namespace BepInEx {
    public class BepInPlugin : System.Attribute {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin { }
}

namespace BepInEx.Configuration {
    public class ConfigEntry<T> { }
}

namespace UnityEngine {
    public class Object {
        /// <summary>
        /// Here only null converts to false, unlike Unity, where a destroyed object also converts
        /// to false.
        /// </summary>
        public static implicit operator bool(Object obj) => obj is not null;
    }

    public class GameObject : Object { }
}

namespace HarmonyLib {
    public static class HarmonyExtensions {
        public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
    }
}

public class Character : UnityEngine.Object {
    public bool jumped;
    public void Jump(bool force) => jumped = true;
}

public class Player : Character {
    public static Player m_localPlayer;
    public object m_doodadController;
    public bool IsRiding() => m_doodadController != null;
    public void SetControls(bool jump) { if (jump) Jump(false); }
}

public class Sadle {
    public MonsterAI m_monsterAI;
}

public class MonsterAI {
    public Character m_character;
}
