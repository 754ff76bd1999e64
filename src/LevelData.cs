/*
 * Copies each animal's saved level and evolve level from encrypted preferences into static level
 * and evolveLevel fields on sixteen animal classes when this object wakes.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class LevelData : MonoBehaviour
{
    void Awake()
    {
        // The targets are static, so the values outlive this object and can be read from anywhere.
        // Unity does not fix the order of Awake across objects, so another object's Awake may read
        // these fields before they are loaded.
        Pig.level = ObscuredPrefs.GetInt("PIGLV");
        Rabbit.level = ObscuredPrefs.GetInt("RABBITLV");
        Penguin.level = ObscuredPrefs.GetInt("PENGUINLV");
        Bird.level = ObscuredPrefs.GetInt("BIRDLV");
        Monkey.level = ObscuredPrefs.GetInt("MONKEYLV");
        Snake.level = ObscuredPrefs.GetInt("SNAKELV");
        Giraffe.level = ObscuredPrefs.GetInt("GIRAFFELV");
        Hippo.level = ObscuredPrefs.GetInt("HIPPOLV");
        Elephant.level = ObscuredPrefs.GetInt("ELEPHANTLV");
        Panda.level = ObscuredPrefs.GetInt("PANDALV");
        Cheetha.level = ObscuredPrefs.GetInt("CHEETHALV");
        Octopus.level = ObscuredPrefs.GetInt("OCTOPUSLV");
        Duck.level = ObscuredPrefs.GetInt("DUCKLV");
        Mouse.level = ObscuredPrefs.GetInt("MOUSELV");
        Firefly.level = ObscuredPrefs.GetInt("FIREFLYLV");
        Cow.level = ObscuredPrefs.GetInt("COWLV");
        // Evolve levels use a separate key per animal ending in EVOLVELV and are loaded in the
        // same animal order as the levels above.
        Pig.evolveLevel = ObscuredPrefs.GetInt("PIGEVOLVELV");
        Rabbit.evolveLevel = ObscuredPrefs.GetInt("RABBITEVOLVELV");
        Penguin.evolveLevel = ObscuredPrefs.GetInt("PENGUINEVOLVELV");
        Bird.evolveLevel = ObscuredPrefs.GetInt("BIRDEVOLVELV");
        Monkey.evolveLevel = ObscuredPrefs.GetInt("MONKEYEVOLVELV");
        Snake.evolveLevel = ObscuredPrefs.GetInt("SNAKEEVOLVELV");
        Giraffe.evolveLevel = ObscuredPrefs.GetInt("GIRAFFEEVOLVELV");
        Hippo.evolveLevel = ObscuredPrefs.GetInt("HIPPOEVOLVELV");
        Elephant.evolveLevel = ObscuredPrefs.GetInt("ELEPHANTEVOLVELV");
        Panda.evolveLevel = ObscuredPrefs.GetInt("PANDAEVOLVELV");
        Cheetha.evolveLevel = ObscuredPrefs.GetInt("CHEETHAEVOLVELV");
        Octopus.evolveLevel = ObscuredPrefs.GetInt("OCTOPUSEVOLVELV");
        Duck.evolveLevel = ObscuredPrefs.GetInt("DUCKEVOLVELV");
        Mouse.evolveLevel = ObscuredPrefs.GetInt("MOUSEEVOLVELV");
        Firefly.evolveLevel = ObscuredPrefs.GetInt("FIREFLYEVOLVELV");
        Cow.evolveLevel = ObscuredPrefs.GetInt("COWEVOLVELV");
    }

}
