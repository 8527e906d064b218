/*
 * A BepInEx plugin that applies its Harmony patches when loaded and removes them when destroyed.
 * Its patch rewrites the jump input of a riding player, so the ridden creature jumps instead of
 * the player.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace BeldaTec {
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    public class Launch : BaseUnityPlugin {
        public const string PluginGUID = "brivovel.beldevio.BeldaTec";
        public const string PluginName = "BeldaTec";
        public const string PluginVersion = "1.0.0";
        private readonly Harmony harmony = new Harmony(PluginGUID);
        public static GameObject audioObject;
        public static ConfigEntry<float> AutoRunVolume;

        void Awake() {
            // PatchAll applies every Harmony patch class in this assembly, including SetControls
            // below.
            harmony.PatchAll();
        }

        void OnDestroy() {
            // Removes only the patches registered under this plugin's Harmony id.
            harmony.UnpatchSelf();
        }

        void Update() {
            Player obj = Player.m_localPlayer;
            if (!obj || !obj.IsRiding()) return;
        }

        [HarmonyPatch(typeof(Player))]
        static class SetControls {
            [HarmonyPatch(nameof(Player.SetControls))]
            [HarmonyPrefix]
            static void Prefix(Player __instance, ref bool jump) {
                if (__instance.IsRiding() && jump) {
                    // A mount controller that is not a Sadle yields null, so the jump is still
                    // dropped but not passed on.
                    Sadle saddle = __instance.m_doodadController as Sadle;
                    if (saddle != null) {
                        saddle.m_monsterAI.m_character.Jump(false);
                        // Because jump is by ref, clearing it keeps the player's own jump from
                        // reaching SetControls.
                        jump = false;
                    }
                } else if (__instance.IsRiding()) {
                    jump = false;
                }
            }
        }
    }
}
