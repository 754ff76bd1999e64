using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>The factory: the game's main scene, with every class of src that belongs to it, joined as the game joins it.</summary>
    public static partial class Scenes
    {
        static readonly string[] Colours = { "PINK", "GRAY", "NAVY", "RED", "BROWN", "GREEN", "YELLOW", "BLUE", "PURPLE", "WHITE",
            "BROWNYELLOW", "REDORANGE", "WHITEYELLOW", "PINKGRAY", "GREENRED", "GRAYBROWN", "COIN", "CRISTAL" };

        /// <summary>
        /// GameManager's field for each animal, its class, the component its Awake looks up, and its child objects:
        /// field=tags of the blocks (+ a big one), "-" a plain child. An animal carries its own colour and the next; the
        /// mouse comes twice (GameManager.Mouse holds two).
        /// </summary>
        static readonly (string name, Type type, Type needs, string children)[] Animals =
        {
            ("Pig", typeof(CPigState), typeof(Rigidbody2D), "_blocks=PINK GRAY PINK+ GRAY+"),
            ("Rabbit", typeof(CRabiitState), typeof(Rigidbody2D), "_blocks=GRAY NAVY"),
            ("Penguin", typeof(CPenguinState), typeof(Rigidbody2D), "_blocks=NAVY RED NAVY RED NAVY RED NAVY RED NAVY RED"),
            ("Bird", typeof(CBirdState), typeof(Rigidbody2D), "_blocks=RED RED BROWN BROWN"),
            ("Monkey", typeof(CMonkey), typeof(Rigidbody2D), "_blocks=CRISTAL BROWN GREEN"),
            ("Snake", typeof(CSnakeState), typeof(DOTweenVisualManager), "greenBlock=GREEN*6;yellowBlock=YELLOW*6"),
            ("Giraffe", typeof(CGiraffeState), typeof(Rigidbody2D), "yellowBlock=YELLOW*2;blueBlock=BLUE*2;coin=COIN"),
            ("Hippo", typeof(CHippo), null, "Block=BLUE PURPLE BLUE PURPLE BLUE PURPLE;stoneBlock=-*3"),
            ("Elephant", typeof(CElephantState), typeof(Animator), "purple_1=PURPLE;white_1=WHITE;purple_2=PURPLE;white_2=WHITE"),
            ("Panda", typeof(CPandaState), null, "blocks=WHITE BROWNYELLOW WHITE BROWNYELLOW WHITE BROWNYELLOW WHITE BROWNYELLOW WHITE BROWNYELLOW WHITE"),
            ("Cheetha", typeof(CheethaCtrl), typeof(Rigidbody2D), "block=BROWNYELLOW REDORANGE"),
            ("Octopus", typeof(OctopusCtrl), typeof(Rigidbody2D), "block=REDORANGE WHITEYELLOW REDORANGE WHITEYELLOW"),
            ("Duck", typeof(DuckCtrl), typeof(Rigidbody2D), "block=WHITEYELLOW*4 PINKGRAY*4;laser=-*4;DuckBaby=-*3"),
            ("Mouse", typeof(MouseCtrl), typeof(Rigidbody2D), "block=PINKGRAY GREENRED;laser=-"),
            ("Mouse", typeof(MouseCtrl), typeof(Rigidbody2D), "block=PINKGRAY GREENRED;laser=-"),
            ("Firefly", typeof(FireflyCtrl), typeof(Rigidbody2D), "block=GREENRED*3 GRAYBROWN*3"),
            ("Cow", typeof(CowCtrl), typeof(Rigidbody2D), "block=GRAYBROWN+"),
        };

        /// <summary>
        /// How the scene leaves its placeholders before the code sets them: popups, warnings and effects start hidden
        /// (every "Popup"/"popup" but the tutorial panel and the evolve panels' AfterPopup part, which the code only
        /// destroys), and so do the unlock panels, legend block images, "_off"/"_Yes"/"_No" buttons, owned-cart marks,
        /// helpers, talk bubble, credits canvas, sun, cloud and its effects, the sun's result blocks, the animals' lasers,
        /// rope and ducklings, and the tab panels but the cart's (UIButton.Awake: currentButton 1).
        /// </summary>
        static readonly Regex Hidden = new Regex(@"(?<!After|^Tutorial)[Pp]opups?$|AfterPopup2$|[Pp]article\d*$|UnLockDownPanel$|LegendBlock|"
            + @"_off$|^be_active|_(Yes|No)$|^cart\d+BuyBtn$|Player(Image)?$|^Talk|^(Setting|close_button|canvas2|TutorialOkBtn)$|"
            + @"^(AnimalUI|BlockUI|CristalUI|ChangeUI|sun|cloud|lightning|hugang|cloud_text|rope)$|^block\d+$|laser|DuckBaby");

        static readonly Dictionary<string, string> Pools = new Dictionary<string, string> { ["CoinMoveBlock"] = "COIN", ["UI_BlockMove_Trans"] = "CRISTAL" };

        static void ToyFactory()
        {
            Object<LevelData>("LevelData");
            foreach (var colour in Colours) new GameObject("UI" + colour) { tag = "UI" + colour };
            var flyFrom = new GameObject("UIBlockCreate").transform;
            Trigger(new GameObject("TOYFACTORY") { tag = "TOYFACTORY" }, 0, 3);
            Trigger(new GameObject("BLOCKFACTORY") { tag = "BLOCKFACTORY" }, 6, 1);
            var camera = Object<Camera>("Main Camera").gameObject;
            camera.tag = "MainCamera";
            camera.AddComponent<AudioSource>();
            camera.AddComponent<CameraCtrl>();
            Object<SoundManager>("SoundManager").gameObject.AddComponent<AudioSource>();
            var manager = new GameObject("GameManager");
            foreach (var type in new[] { typeof(GameManager), typeof(UIButton), typeof(UIScore), typeof(BlockSell), typeof(LegendBlockManager), typeof(Tutorial), typeof(TalkCtrl) })
                manager.AddComponent(type);
            foreach (var type in new[] { typeof(GameManager2), typeof(ChangeBlock), typeof(UnityAdsHelper), typeof(SunManager), typeof(CloudManager),
                typeof(GoogleOri), typeof(GoogleOri2), typeof(Coupon), typeof(Share), typeof(Admob) })
                new GameObject(type.Name).AddComponent(type);
            Trigger(Object<CGetBlock>("BlockReceiver").gameObject, 0, 3);
            Object<SunMove>("sun").gameObject.AddComponent<SpriteRenderer>();

            var green = Walker<PlayerCtrl>("Green");
            Walker<ManagerCtrl>("Manager");
            for (int cart = 1; cart <= 12; cart++)
                typeof(PlayerCtrl).GetField("cart" + cart + "Blocks").SetValue(green,
                    Enumerable.Range(0, cart).Select(i => Block(green.transform, "cart" + cart + "Block" + i, Colours[i % 2])).ToArray());
            green.legend_cristal = Enumerable.Range(0, 3).Select(i => Block(green.transform, "legend_cristal" + i, "CRISTAL")).ToArray();

            var parentCloud = Object<ParentCloudScript>("ParentCloud");
            parentCloud.anim = parentCloud.gameObject.AddComponent<Animator>();
            var cloud = Child(parentCloud.transform, "cloud").AddComponent<CloudScript>();
            cloud.cloud_parent = parentCloud.transform;
            cloud.player = green.transform;
            cloud.anim = green.GetComponentInChildren<Animator>();
            cloud.lightning = Child(null, "lightning").transform;
            cloud.coin = Prefab("Coin", typeof(CoinCtrl));
            cloud.cristal = Prefab("Cristal", typeof(CristalCtrl));

            foreach (var (name, type, needs, children) in Animals) Animal(name, type, needs, children);
            manager.GetComponent<GameManager>().Mouse = Engine.Objects.Where(o => o.name == "Mouse").ToArray();
            PoolsAndPrefabs(flyFrom);

            Wiring.FillFields();
            var ui = manager.GetComponent<UIButton>();
            var sun = (SunManager)Shell.Find("SunManager");
            sun.sun_popup = ui.SunPopup.gameObject;
            sun.sun_result_popup = ui.SunResultPopup.gameObject;
            var coupon = (Coupon)Shell.Find("Coupon");
            coupon.coupon_popup = ui.CouponPopup.gameObject;
            coupon.coupon_result_popup = ui.CounponResultPopup.gameObject;
            manager.GetComponent<LegendBlockManager>().EndingBtn.enabled = false;
            foreach (var o in Engine.Objects.Where(o => Hidden.IsMatch(o.name)).ToList()) o.SetActive(false);
        }

        static List<MonoBehaviour> Scripts()
        {
            return Engine.Objects.SelectMany(o => o.GetComponents()).OfType<MonoBehaviour>().Where(c => c.GetType().Assembly == typeof(UIButton).Assembly).ToList();
        }

        /// <summary>An animal, hidden until GameManager.AnimalUpdate finds it bought, with its blocks and parts as children; the penguin's
        /// blocks stand in slots of their own at the block factory, which it pushes to the receiver.</summary>
        static void Animal(string name, Type type, Type needs, string children)
        {
            var animal = new GameObject(name);
            var script = animal.AddComponent(type);
            if (needs != null) animal.AddComponent(needs);
            animal.AddComponent<Collider2D>();
            var slots = new Transform[0];
            if (script is CPenguinState)
            {
                animal.tag = "PENGUIN";
                animal.transform.position = new Vector3(0, 1.8f, 0);
                slots = Enumerable.Range(1, 5).Select(i => Child(null, "PENGUINBLOCKPOS" + (i > 1 ? i.ToString() : "")).transform).ToArray();
                foreach (var slot in slots)
                {
                    slot.gameObject.tag = slot.name;
                    slot.position = new Vector3(3, 1.8f, 0);
                    slot.gameObject.AddComponent<CPenguinBlock>();
                    slot.gameObject.AddComponent<Collider2D>();
                }
            }
            var specs = children.Split(';').Select(s => s.Split('=')).ToDictionary(s => s[0], s => s[1].Split(' ')
                .SelectMany(t => Enumerable.Repeat(t.Split('*')[0], t.Contains('*') ? int.Parse(t.Split('*')[1]) : 1)).ToArray());
            foreach (var field in Engine.SerializedFields(type).Where(f => f.FieldType == typeof(GameObject) || f.FieldType == typeof(GameObject[])))
            {
                var made = (specs.TryGetValue(field.Name, out var tags) ? tags : new[] { "-" }).Select((tag, i) =>
                {
                    var parent = slots.Length > 0 ? slots[i / 2] : animal.transform;
                    string child = field.FieldType.IsArray ? field.Name + i : field.Name;
                    if (tag == "-") return Child(parent, child);
                    return Block(parent, child, tag);
                }).ToArray();
                field.SetValue(script, field.FieldType.IsArray ? (object)made : made[0]);
            }
            animal.SetActive(false);
        }

        /// <summary>
        /// The pooled fly-in blocks (CGetBlock, ChangeBlock, BlockSell and Tutorial pools), tagged for UIBlockMove's switch,
        /// an "XTrans" array holding the transforms of the pool X, and the instantiated effects ("...Particle") as prefabs.
        /// </summary>
        static void PoolsAndPrefabs(Transform flyFrom)
        {
            foreach (var script in Scripts())
                foreach (var field in Engine.SerializedFields(script.GetType()))
                {
                    var pool = Regex.Match(field.Name, @"^UI(\w+)Move$");
                    string colour = pool.Success ? pool.Groups[1].Value.ToUpper() : Pools.GetValueOrDefault(field.Name);
                    if (colour != null && field.GetValue(script) == null)
                    {
                        var blocks = Enumerable.Range(0, Wiring.ArraySize).Select(i => FlyIn(field.Name + i, colour, flyFrom)).ToArray();
                        field.SetValue(script, field.FieldType == typeof(Transform[]) ? (object)blocks.Select(b => b.transform).ToArray() : blocks);
                    }
                    else if (field.FieldType == typeof(GameObject) && Regex.IsMatch(field.Name, "[Pp]article$") && field.GetValue(script) == null)
                        field.SetValue(script, Prefab(field.Name));
                }
            foreach (var script in Scripts())
                foreach (var field in Engine.SerializedFields(script.GetType()).Where(f => f.FieldType == typeof(Transform[]) && f.Name.EndsWith("Trans")))
                    if (script.GetType().GetField(field.Name.Substring(0, field.Name.Length - 5))?.GetValue(script) is GameObject[] objects)
                        field.SetValue(script, objects.Select(o => o.transform).ToArray());
        }

        /// <summary>A sprite: an animal's part, a block, a sun or a cloud.</summary>
        static GameObject Child(Transform parent, string name)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent);
            go.AddComponent<SpriteRenderer>();
            return go;
        }

        /// <summary>A block that an animal or the cart carries, hidden until it is loaded: CGetBlock counts it by tag and size.</summary>
        static GameObject Block(Transform parent, string name, string tag)
        {
            var block = Child(parent, name);
            block.tag = tag.TrimEnd('+');
            block.AddComponent<Collider2D>();
            float size = tag.EndsWith("+") ? 1.2f : 0.6f;
            block.transform.localScale = new Vector3(size, size, 1);
            block.SetActive(false);
            return block;
        }

        /// <summary>A pooled UI block that flies from UIBlockCreate to the counter panel tagged UI{colour}.</summary>
        static GameObject FlyIn(string name, string colour, Transform from)
        {
            var go = new GameObject(name) { tag = "UI" + colour + "BLOCK" };
            go.AddComponent<Image>();
            go.AddComponent<UIBlockMove>().UIBlockCreate = from;
            go.SetActive(false);
            return go;
        }

        /// <summary>Green or the manager: walks between the two factories, its Animator on a child.</summary>
        static T Walker<T>(string name) where T : Component, new()
        {
            var walker = Object<T>(name);
            walker.gameObject.AddComponent<Collider2D>();
            Child(walker.transform, name + "Body").AddComponent<Animator>();
            return walker;
        }

        /// <summary>A factory's trigger or the receiver at the left or right end, tall enough for every walker.</summary>
        static void Trigger(GameObject go, float x, float width)
        {
            go.transform.position = new Vector3(x, 1, 0);
            go.AddComponent<Collider2D>().size = new Vector2(width, 4);
        }

        /// <summary>A prefab asset: it never runs and Find does not see it; Instantiate copies it.</summary>
        static GameObject Prefab(string name, params Type[] types)
        {
            var go = new GameObject(name);
            go.AddComponent<SpriteRenderer>();
            foreach (var type in types) go.AddComponent(type);
            Engine.MakeAsset(go);
            return go;
        }
    }
}
