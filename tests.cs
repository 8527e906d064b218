/*
 * Tests call the plugin's Unity messages by name through reflection and check that jumping on a
 * Sadle moves the mount instead of the rider, until OnDestroy.
 */
#:package xunit.v3@3.2.2
#:project src
#:property PublishAot=false
using HarmonyLib;
using Xunit;

public class PluginTests {
    readonly BeldaTec.Launch plugin = new();
    /// <summary>
    /// xUnit builds a new PluginTests for each test, so every test starts with a fresh plugin and
    /// an unjumped mount.
    /// </summary>
    readonly Character mount = new();

    void Send(string message) => AccessTools.Method(plugin.GetType(), message).Invoke(plugin, null);

    Player Jump(object? controller) {
        Player rider = Player.m_localPlayer = new Player { m_doodadController = controller };
        Send("Update");
        rider.SetControls(true);
        return rider;
    }

    Sadle Saddle() => new Sadle { m_monsterAI = new MonsterAI { m_character = mount } };

    [Fact]
    public void SaddledMountJumpsInsteadOfRider() {
        Send("Awake");
        Assert.False(Jump(Saddle()).jumped);
        Assert.True(mount.jumped);
    }

    [Fact]
    public void JumpStaysOnFootOrOtherControllerAndAfterDestroy() {
        Send("Awake");
        // A null controller means on foot and a plain object means some other controller, so the
        // rider jumps in both cases.
        Assert.True(Jump(null).jumped && Jump(new object()).jumped);
        Send("OnDestroy");
        Assert.True(Jump(Saddle()).jumped);
        Assert.False(mount.jumped);
    }
}
