using ElvaZo;
using HarmonyLib;
using UnityEngine;
using Xunit;

// One class, as the plugin and its patch are static.
public class PluginTests:System.IDisposable {
    readonly Plugin plugin=new GameObject().AddComponent<Plugin>(); readonly SE_Demister wisplight=new SE_Demister{m_character=Player.m_localPlayer=new Player()};
    public void Dispose()=>Object.Destroy(plugin);
    /// <summary>
    /// Bind returns the entry already held for that key, so this sets the plugin's own setting, and
    /// the update then carries it to the ball.
    /// </summary>
    void Update<T>(string key,T value){ plugin.Config.Bind("1 - General",key,value,"").Value=value; wisplight.UpdateStatusEffect(1); }
    static ParticleSystemForceField Field(GameObject ball,float range){ var f=ball.AddComponent<ParticleSystemForceField>(); f.endRange=range; return f; }

    [Fact] public void AppliesLiveToLocalWisplightAndRestoresWhenDisabled(){
        var f=Field(wisplight.m_ballInstance=new GameObject(),3); wisplight.UpdateStatusEffect(1); Assert.Equal(6,f.endRange);
        Update("End Range",20f); Assert.Equal(20,f.endRange);
        Update("Enabled",false); Assert.Equal(3,f.endRange);
        Update("Enabled",true); Assert.Equal(20,f.endRange);
        // Once the wisplight belongs to a player who is not the local one, new ranges no longer
        // reach its ball.
        wisplight.m_character=new Player(); Update("End Range",40f); Assert.Equal(20,f.endRange);
    }

    [Fact] public void NewBallAndUnloadRestoreOriginals(){
        var f=Field(wisplight.m_ballInstance=new GameObject(),3); wisplight.UpdateStatusEffect(1);
        var kept=Field(wisplight.m_ballInstance=new GameObject(),4); var gone=Field(wisplight.m_ballInstance,5); wisplight.UpdateStatusEffect(1); Assert.Equal(3,f.endRange);
        // The destroyed field is left out when the range changes, so it keeps the default 6 it was
        // given.
        Object.Destroy(gone); Update("End Range",30f); Assert.Equal(30,kept.endRange); Assert.Equal(6,gone.endRange);
        Object.Destroy(plugin); Assert.Equal(4,kept.endRange); Assert.False(Harmony.HasAnyPatches("dortarex.MistBender"));
    }
}
