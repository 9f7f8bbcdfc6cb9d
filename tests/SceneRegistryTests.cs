/*
 * Checks that ViderLaScene destroys only objects registered through Nouvel_Objet_Dans_La_Scene,
 * leaves unregistered ones in place and creates the named screen as MP(Clone).
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneRegistryTests
{
    public SceneRegistryTests() { Engine.Reset(); }

    [Fact]
    public void ViderLaScene_destroys_the_registered_screens_and_opens_the_named_one()
    {
        GameObject registry = new GameObject("Gestion_Des_Elements_Dans_La_Scene");
        registry.AddComponent<s_Gestion_Des_Elements_Dans_La_Scene>();
        new GameObject("Infos(Clone)");
        new GameObject("Tuto(Clone)");
        registry.SendMessage("Nouvel_Objet_Dans_La_Scene", "Infos(Clone)");

        registry.SendMessage("ViderLaScene", "MP");
        // A frame is run before the lookups so the destruction requested by the message has taken
        // effect.
        Engine.Frame(0.02f);

        Assert.Null(GameObject.Find("Infos(Clone)"));
        Assert.NotNull(GameObject.Find("Tuto(Clone)"));
        Assert.NotNull(GameObject.Find("MP(Clone)"));
    }
}
