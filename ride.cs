#:project src
#:property PublishAot=false
using HarmonyLib;

// The game's part: load the plugin, ride a saddled mount, press jump.
var plugin = new BeldaTec.Launch();
AccessTools.Method(plugin.GetType(), "Awake").Invoke(plugin, null);
var mount = new Character();
var rider = new Player { m_doodadController = new Sadle { m_monsterAI = new MonsterAI { m_character = mount } } };
rider.SetControls(true);
Console.WriteLine($"mount jumped: {mount.jumped}, rider jumped: {rider.jumped}");
