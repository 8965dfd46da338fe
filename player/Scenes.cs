/*
 * Builds the intro and main scenes in code; Engine.LoadPending runs each after clearing the old
 * objects, so Awake and Start run only once everything here is made and wired. MainScene works in
 * three passes: it makes the objects whose names, parents or listeners matter, then fills each
 * public script field still null by reflection, and last adds the listeners and starting states
 * that need those fields. A listener moved above the reflection pass would meet a null field and
 * throw.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two scenes, built in code from the scripts with the objects, values, links and button
/// handlers that the engine's editor would have set.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These are the field types the reflection pass fills. A GameObject field gets the object
    /// itself, and the others get a component of that type on it. Fields of any other type are left
    /// as they are.
    /// </summary>
    static readonly Type[] wired = { typeof(Text), typeof(Image), typeof(Button), typeof(InputField), typeof(AudioSource), typeof(GameObject) };

    public static void IntroScene()
    {
        var text = new GameObject("intro").AddComponent<TextAnimation>();
        var loadingBar = new GameObject("loadingBar");
        var smoothBar = loadingBar.AddComponent<SmoothBarScript>();
        smoothBar.theBar = loadingBar.AddComponent<Image>();
        smoothBar.barFinish = 100;
        Make("start", null, typeof(Button)).GetComponent<Button>().onClick.AddListener(text.StartGameButton);
    }

    public static void MainScene()
    {
        // Every manager script sits on this one object. The reflection pass binds any field named
        // gamemanager, in any case, to it rather than to a new object.
        var gameManager = new GameObject("GameManager");
        var saveLoad = gameManager.AddComponent<SaveLoad>();
        var experince = gameManager.AddComponent<ExperinceBar>();
        var lumber = gameManager.AddComponent<Lumber>();
        gameManager.AddComponent<Coin>();
        var lumberHouse = gameManager.AddComponent<LumberHouse>();
        var blacksmith = gameManager.AddComponent<Blacksmith>();
        var prestige = gameManager.AddComponent<Prestige>();
        var contracts = gameManager.AddComponent<Contracts>();
        gameManager.AddComponent<Statistics>();
        var xpExchange = gameManager.AddComponent<XPExchange>();
        var marketplace = gameManager.AddComponent<Marketplace>();
        gameManager.AddComponent<Completionist>();
        var gameReset = gameManager.AddComponent<GameReset>();

        var tree = Make("tree", null, typeof(Image));
        tree.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(2.5f, 2.5f);
        lumber.tree = tree.AddComponent<Button>();
        tree.AddComponent<TreeType>();
        tree.AddComponent<GoldenTree>();
        lumber.mainTree = experince.mainTree = tree;
        saveLoad.prestigeRewards = new GameObject("prestigeRewards");
        saveLoad.prestigeRewards.AddComponent<PrestigeRewardsUI>();
        lumber.fadeOut = 2;
        lumber.lumberAutoBonus = 1;

        // The panels and buttons that lie under others, made before the fields are wired.
        var contractButton = Make("contractButton", null, null);
        Make("contractTimer", contractButton, typeof(Text));
        // Each of the five contracts is tagged Contract, and every confirm button calls the same
        // ContractConfirm. FindGameObjectsWithTag returns only those set active, so hiding them at
        // the end drops them from that lookup.
        for (int n = 1; n <= 5; n++)
        {
            var contract = Make("contract" + n, contractButton, null);
            contract.tag = "Contract";
            Make("xpRewardText" + n, contract, typeof(Text));
            Make("confirm" + n, contract, typeof(Button)).GetComponent<Button>().onClick.AddListener(contracts.ContractConfirm);
        }
        Make("clickContract", Player.Find("contract2"), typeof(Text));
        Make("peonContract", Player.Find("contract3"), typeof(Text));
        Make("jackContract", Player.Find("contract5"), typeof(Text));
        var xpExchangeButton = Make("xpExchangeButton", null, null);
        Make("bankedXPText", xpExchangeButton, typeof(Text));
        Make("currentXPText", xpExchangeButton, typeof(Text));
        Make("exchanging", xpExchangeButton, typeof(InputField));
        Make("xpToLumber", xpExchangeButton, typeof(InputField));
        Make("bank", xpExchangeButton, typeof(Button)).GetComponent<Button>().onClick.AddListener(xpExchange.ExchangingXP);
        Make("exchange", xpExchangeButton, typeof(Button)).GetComponent<Button>().onClick.AddListener(xpExchange.ExchangingForLumber);
        var prestigePrompt = Make("prestigePrompt", null, null);
        var prestigeYes = Make("prestigeYes", prestigePrompt, typeof(Button)).GetComponent<Button>();
        prestigeYes.onClick.AddListener(prestige.prestigeButtonClick);
        // This runs after the prestige handler. UnityEvent invokes each call through Engine.Call,
        // so the prompt is hidden even if prestigeButtonClick throws.
        prestigeYes.onClick.AddListener(() => prestigePrompt.SetActive(false));
        Make("afkText", Make("afkCanvas", null, null), typeof(Text));
        Make("xPBar", null, typeof(Image));
        Make("sell", null, typeof(Button)).GetComponent<Button>().onClick.AddListener(marketplace.LogSell);
        Make("buy", null, typeof(Button)).GetComponent<Button>().onClick.AddListener(marketplace.LogBuy);
        Make("reset", null, typeof(Button)).GetComponent<Button>().onClick.AddListener(gameReset.ResetGame);

        // Every other field of the scripts gets an object named after it; sprites are blank.
        foreach (var behaviour in Engine.Objects.ToList().SelectMany(o => o.Components).OfType<MonoBehaviour>())
        {
            // Only public fields that are still null are filled, so tree and prestigeRewards keep
            // what was set above, and value-type fields are never touched. The ToList on the loop
            // above is needed because Make adds to Engine.Objects while that list is walked.
            foreach (var field in behaviour.GetType().GetFields().Where(f => f.GetValue(behaviour) == null))
            {
                if (field.FieldType == typeof(Sprite))
                {
                    // A blank sprite named after its field, so Show prints that name once a script
                    // puts it on an image.
                    field.SetValue(behaviour, new Sprite { name = field.Name });
                }
                else if (wired.Contains(field.FieldType))
                {
                    // Lookup order: the manager object for gamemanager, then the first object with
                    // the field's exact name, else a new top-level empty one. A Text field
                    // lumberGained finds nothing and gets a new object with a Text, while a
                    // GameObject field contractButton finds the panel made above. Same-named
                    // fields in two scripts share one object.
                    var found = field.Name.ToLower() == "gamemanager" ? gameManager : Player.Find(field.Name) ?? Make(field.Name, null, null);
                    field.SetValue(behaviour, field.FieldType == typeof(GameObject) ? found
                        : found.GetComponent(field.FieldType) ?? found.AddComponent(field.FieldType));
                }
            }
        }

        lumber.tree.onPress.AddListener(lumber.ScaleDownClick);
        // OnHold is on both press and release, so it runs when the mouse goes down and again when
        // it comes up. Player.Release runs onRelease before onClick.
        lumber.tree.onPress.AddListener(lumber.OnHold);
        lumber.tree.onRelease.AddListener(lumber.OnHold);
        lumber.tree.onClick.AddListener(lumber.OnClick);
        lumber.tree.onClick.AddListener(experince.WCBar);
        lumber.tree.onClick.AddListener(contracts.ClickProgression);
        // The reflection pass made these buttons, which is why their listeners are added only now.
        lumberHouse.treeBought.onClick.AddListener(lumberHouse.OnOakTreeBuy);
        lumberHouse.treeTeakBought.onClick.AddListener(lumberHouse.OnTeakTreeBuy);
        lumberHouse.treeWillowBought.onClick.AddListener(lumberHouse.OnWillowTreeBuy);
        lumberHouse.treeMapleBought.onClick.AddListener(lumberHouse.OnMapleTreeBuy);
        lumberHouse.treeYewBought.onClick.AddListener(lumberHouse.OnYewTreeBuy);
        lumberHouse.peonBought.onClick.AddListener(lumberHouse.OnPeonBuy);
        lumberHouse.lumberJackButton.onClick.AddListener(lumberHouse.OnLumberJackBuy);
        blacksmith.axe1.onClick.AddListener(blacksmith.OnAxe1Buy);
        blacksmith.axe2.onClick.AddListener(blacksmith.OnAxe2Buy);
        blacksmith.axe3.onClick.AddListener(blacksmith.OnAxe3Buy);
        blacksmith.peonLumber1.onClick.AddListener(blacksmith.OnPeonLumberAuto1Buy);
        blacksmith.peonLumber2.onClick.AddListener(blacksmith.OnPeonLumberAuto2Buy);
        blacksmith.peonLumber3.onClick.AddListener(blacksmith.OnPeonLumberAuto3Buy);
        prestige.prestigeButton.onClick.AddListener(prestige.prestigeButtonClickPrompt);

        // The shop's buttons start locked until their level, as a reset leaves them.
        foreach (var field in typeof(LumberHouse).GetFields().Where(f => f.FieldType == typeof(Button)))
        {
            ((Button)field.GetValue(lumberHouse)).interactable = false;
        }
        // No prestige box is made above, so each one comes from the reflection pass; if no field
        // had that name, Find would give null and this line would throw. The grey shows as
        // #808080FF in Show.
        for (int n = 1; n <= 5; n++)
        {
            Player.Find("prestigeBox" + n).GetComponent<Image>().color = new Color32(128, 128, 128, 255);
        }
        // Hiding a parent also hides its children through activeInHierarchy, and Engine.Frame
        // skips Update on hidden objects. All of this happens before Awake and Start run.
        foreach (var name in new[] { "prestigePrompt", "contractButton", "xpExchangeButton", "contract1", "contract2", "contract3", "contract4", "contract5", "afkCanvas", "goldenTreeOverlay" })
        {
            Player.Find(name).SetActive(false);
        }
    }

    static GameObject Make(string name, GameObject parent, Type component)
    {
        var made = new GameObject(name, parent);
        if (component != null)
        {
            made.AddComponent(component);
        }
        return made;
    }
}
