// Stand-in for the BepInEx plugin loader: what the plugin calls; no file, no clamping.
using System;
using System.Collections.Generic;
using BepInEx.Configuration;
namespace BepInEx {
public class BepInPlugin:Attribute { public BepInPlugin(string guid,string name,string version){} }
public class BepInDependency:Attribute { public enum DependencyFlags{SoftDependency=2} public BepInDependency(string guid,DependencyFlags flags){} }
public class LogSource { public void LogInfo(object data)=>Console.WriteLine(data); public void LogError(object data)=>Console.Error.WriteLine(data); }
public abstract class BaseUnityPlugin:UnityEngine.MonoBehaviour { public ConfigFile Config=new ConfigFile(); protected LogSource Logger=new LogSource(); }
}
namespace BepInEx.Configuration {
public class ConfigFile {
    readonly Dictionary<string,object> entries=new Dictionary<string,object>();
    public ConfigEntry<T> Bind<T>(string section,string key,T defaultValue,object description)=>(ConfigEntry<T>)(entries.TryGetValue(section+"\n"+key,out var e)?e:entries[section+"\n"+key]=new ConfigEntry<T>{Value=defaultValue});
}
/// <summary>
/// Value is a plain field here, so setting it neither clamps to acceptable values nor raises
/// SettingChanged, unlike BepInEx.
/// </summary>
public class ConfigEntry<T> { public T Value; }
public class ConfigDescription { public ConfigDescription(string description,object acceptableValues){} }
public class AcceptableValueRange<T> { public AcceptableValueRange(T minValue,T maxValue){} }
}
// Stand-in for HarmonyX's UnpatchSelf, handed on to Lib.Harmony.
namespace HarmonyLib { public static class HarmonyXExtensions { public static void UnpatchSelf(this Harmony harmony)=>harmony.UnpatchAll(harmony.Id); } }
