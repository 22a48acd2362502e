/*
 * Sets the end range of the particle force fields on the local player's wisplight ball, using a
 * Harmony postfix on the demister effect's update. Awake looks up private fields by reflection and
 * installs the patch. The static postfix hands off to the single instance, which saves each
 * field's original range and then applies either the configured radius or that saved value. Saved
 * ranges are written back when the ball changes or the plugin is destroyed.
 */
using System;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;

namespace ElvaZo {
[BepInPlugin("dortarex.MistBender", "ElvaZo", "1.0.0")]
[BepInDependency("dortarex.GodTouch.Features", BepInDependency.DependencyFlags.SoftDependency)]
public sealed class Plugin : BaseUnityPlugin {
    static Plugin instance; ConfigEntry<float> radius; ConfigEntry<bool> active; Harmony harmony;
    FieldInfo ball, owner, localPlayer; GameObject currentBall;
    /// <summary>
    /// Original endRange of each force field on the current ball, captured once per ball so it can
    /// be put back.
    /// </summary>
    readonly Dictionary<ParticleSystemForceField,float> defaults=new Dictionary<ParticleSystemForceField,float>();
    void Awake() {
        instance=this;
        active=Config.Bind("1 - General","Enabled",true,"Apply the configured radius to your equipped wisplight. OFF restores its original range.");
        radius=Config.Bind("1 - General","End Range",6f,new ConfigDescription("Wisplight mist-clearing radius in metres. Updates live while equipped. Original-reference range: 6–50m.",new AcceptableValueRange<float>(6,50)));
        try {
            var se=AccessTools.TypeByName("SE_Demister");
            ball=AccessTools.Field(se,"m_ballInstance"); owner=AccessTools.Field(AccessTools.TypeByName("StatusEffect"),"m_character"); localPlayer=AccessTools.Field(AccessTools.TypeByName("Player"),"m_localPlayer");
            // A missing field throws here, so the catch removes any patch and disables the
            // component.
            if(ball==null||owner==null||localPlayer==null) throw new MissingFieldException("Wisplight API changed");
            // Ordered after the soft dependency's patches, so this postfix sets the final value.
            harmony=new Harmony("dortarex.MistBender"); harmony.Patch(AccessTools.Method(se,"UpdateStatusEffect",new[]{typeof(float)}),postfix:new HarmonyMethod(typeof(Plugin),"UpdateRadius"){after=new[]{"dortarex.GodTouch.Features"}});
            Logger.LogInfo("ElvaZo ready. Equip wisplight; configure End Range (6–50m).");
        } catch(Exception e){ harmony?.UnpatchSelf(); Logger.LogError(e); enabled=false; }
    }
    /// <summary>
    /// Wisplights on other characters are ignored.
    /// </summary>
    static void UpdateRadius(object __instance){ var p=instance; if(p==null) return; var lp=p.localPlayer.GetValue(null); if(lp==null||p.owner.GetValue(__instance)!=lp) return; p.Apply(p.ball.GetValue(__instance) as GameObject); }
    void Apply(GameObject newBall){
        // Inactive children are included; the old ball's ranges are restored before the new ones
        // are recorded.
        if(newBall!=currentBall){ Restore(); currentBall=newBall; if(newBall!=null) foreach(var f in newBall.GetComponentsInChildren<ParticleSystemForceField>(true)) defaults[f]=f.endRange; }
        // When disabled, the target is the saved original. The Approximately check avoids writing
        // the same value again every update.
        foreach(var pair in defaults) if(pair.Key!=null){ float target=active.Value?radius.Value:pair.Value; if(!Mathf.Approximately(pair.Key.endRange,target)) pair.Key.endRange=target; }
    }
    void Restore(){ foreach(var pair in defaults) if(pair.Key!=null) pair.Key.endRange=pair.Value; defaults.Clear(); currentBall=null; }
    /// <summary>
    /// The static reference is cleared only if it still points to this instance.
    /// </summary>
    void OnDestroy(){ Restore(); harmony?.UnpatchSelf(); if(instance==this) instance=null; }
}
}
