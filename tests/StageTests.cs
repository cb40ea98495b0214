/*
 * Drives each kind of stage through the scene the SceneTest base lays out, then checks the shared
 * Game_Controller state: current stage index, health, the timer label and the win, lose and finish
 * panels. Interactions are simulated in three ways: Pressed, OneSet, TwoSet, Plus and Minus
 * messages; the drag and drop handlers called directly; and the static Input fields. Time only
 * moves through Frame or Engine.Step. Sounds and animations are checked through the console text
 * that Output captures.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class StageTests : SceneTest
{
    [Fact]
    public void Taps_clear_the_stage_with_the_win_sound_and_the_last_stage_shows_the_finish_panel()
    {
        // This test lays its own scene instead of using Lay, so that a StageController5 is the
        // last stage and its win can open the finish panel.
        Scene.Lay(3);
        Scene.Stage<StageController>("", 4)._HowManyTimes = 3;
        Scene.Stage<StageController5>("", 2)._HowManyTimes = 1;
        Frame();
        GameObject first = Current;
        // With three taps needed and four children, the first correct tap hides child 0 and shows
        // child 2, as the next two asserts check.
        first.SendMessage("Pressed", true);
        Assert.False(first.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(first.transform.GetChild(2).gameObject.activeSelf);
        first.SendMessage("Pressed", true);

        // The third correct tap meets the count of three, so it plays the win sound, advances the
        // index from 0 to 1 and hides the first stage.
        Assert.Contains("[sound] Win sound", Output(() => first.SendMessage("Pressed", true)));
        Assert.Equal(1, Game._CurrentStage);
        Assert.False(first.activeSelf);
        // The next stage is only active after a frame, which also swaps the backgrounds to match
        // stage 1.
        Frame();
        Assert.True(Current.activeSelf);
        Assert.True(Game._BGs[1].activeSelf);
        Assert.False(Game._BGs[0].activeSelf);

        Current.SendMessage("Pressed", true);
        Assert.True(Game._PanelFinish.activeSelf);
    }

    [Fact]
    public void Wrong_taps_cost_a_life_with_the_lose_sound_until_the_lose_panel_shows()
    {
        Lay<StageController>(2, 4)._HowManyTimes = 3;
        Frame();
        GameObject stage = Current;
        // A false press costs one life, taking health from 2 to 1. The lose panel only opens when
        // health reaches 0 on the second wrong tap.
        Assert.Contains("[sound] Lose sound", Output(() => stage.SendMessage("Pressed", false)));
        Assert.Equal(1, Game._Health);
        Assert.False(Game._PanelLose.activeSelf);

        stage.SendMessage("Pressed", false);
        Assert.Equal(0, Game._Health);
        Assert.True(Game._PanelLose.activeSelf);
        Assert.False(stage.activeSelf);
    }

    [Fact]
    public void The_timed_stage_costs_a_life_at_each_zero_and_stops_on_the_last()
    {
        StageController4 stage = Lay<StageController4>(2, 4);
        stage._HowManyTimes = 3;
        stage._SetTimer = 3;
        Frame();
        // After a 1/60 s frame, a setting of 3 shows "2". Stepping 2 more seconds passes zero,
        // costs one life and shows "3" again for a fresh countdown.
        Assert.Equal("2", Game._TextLoseTimer.text);
        Engine.Step(2);
        Assert.Equal(1, Game._Health);
        Assert.Equal("3", Game._TextLoseTimer.text);

        // The next zero takes the last life and hides the timer. The extra 5 seconds prove no
        // further life is taken once it has stopped.
        Engine.Step(3);
        Assert.Equal(0, Game._Health);
        Assert.False(Game._TextLoseTimer.gameObject.activeSelf);
        Engine.Step(5);
        Assert.Equal(0, Game._Health);
    }

    [Fact]
    public void TimerClicks_counts_down_from_its_setting_relabels_on_taps_and_its_win_stops_the_countdown()
    {
        TimerClicks stage = Lay<TimerClicks>(3, 4);
        stage._HowManyTimes = 3;
        stage._SetTimer = 2;
        stage._Texts = new[] { "zero", "one", "two", "three" };
        // The label is added to child 0 so that the relabel on each tap can be read back.
        Text label = stage.transform.GetChild(0).gameObject.AddComponent<Text>();
        Frame();
        Assert.True(Game._TextLoseTimer.gameObject.activeSelf);
        // A setting of 2 reads "1" after the first frame. One more second reaches zero, costs a
        // life and restarts at "2".
        Assert.Equal("1", Game._TextLoseTimer.text);
        Engine.Step(1);
        Assert.Equal(2, Game._Health);
        Assert.Equal("2", Game._TextLoseTimer.text);

        // Each correct tap writes the _Texts entry for the taps so far, so one tap shows "one".
        stage.gameObject.SendMessage("Pressed", true);
        Assert.Equal("one", label.text);
        stage.gameObject.SendMessage("Pressed", true);
        stage.gameObject.SendMessage("Pressed", true);
        Assert.Equal(1, Game._CurrentStage);
        // The third tap wins the stage. The 5 seconds after it would pass zero twice if the
        // countdown still ran, but health stays at 2.
        Engine.Step(5);
        Assert.Equal(2, Game._Health);
    }

    [Fact]
    public void StageController13_counts_down_from_its_seconds_costing_a_life_at_each_zero_and_a_correct_press_wins()
    {
        // No children are needed here, since this stage is only driven by Pressed and the clock.
        Lay<StageController13>(3, 0)._HowManySeconds = 2;
        Frame();
        Assert.Equal("1", Game._TextLoseTimer.text);
        // With 2 seconds set, stepping 1 second after the frame reaches zero (3 to 2 lives). The
        // restarted count reaches zero again after 2 more seconds (2 to 1).
        Engine.Step(1);
        Assert.Equal(2, Game._Health);
        Engine.Step(2);
        Assert.Equal(1, Game._Health);

        Current.SendMessage("Pressed", true);
        Assert.Equal(1, Game._CurrentStage);
    }

    [Fact]
    public void StageController13_stops_its_countdown_with_the_last_life()
    {
        // Starting with one life, the first zero ends the game. The 5-second step would cross zero
        // twice more if the countdown kept going.
        Lay<StageController13>(1, 0)._HowManySeconds = 2;
        Frame();
        Engine.Step(5);
        Assert.Equal(0, Game._Health);
        Assert.True(Game._PanelLose.activeSelf);
        Assert.False(Game._TextLoseTimer.gameObject.activeSelf);
    }

    [Fact]
    public void Outlasting_the_countdown_clears_the_stage_and_a_press_on_the_last_life_stops_it()
    {
        Lay<StageController12>(2, 0)._HowManySeconds = 3;
        Frame();
        // This Pressed is sent with no argument, and any press on this stage costs a life, taking
        // health from 2 to 1.
        Current.SendMessage("Pressed");
        Assert.Equal(1, Game._Health);
        // The test asserts that 2 seconds after the press the stage has advanced and the timer
        // label is hidden.
        Engine.Step(2);
        Assert.Equal(1, Game._CurrentStage);
        Assert.False(Game._TextLoseTimer.gameObject.activeSelf);

        // Lay lays a new scene, so health and the stage index start over for the second case.
        Lay<StageController12>(1, 0)._HowManySeconds = 3;
        Frame();
        // On the last life the press opens the lose panel. The 3 seconds after it do not advance
        // the stage, so the countdown no longer runs.
        Current.SendMessage("Pressed");
        Engine.Step(3);
        Assert.True(Game._PanelLose.activeSelf);
        Assert.Equal(0, Game._CurrentStage);
    }

    [Fact]
    public void The_chicken_stage_wins_two_seconds_after_its_last_tap_unless_a_tap_too_many_loses_the_game()
    {
        // Two taps are needed. After the second one, child 3 is shown while the stage waits to
        // win.
        Lay<ChickenStage>(3, 4)._HowManyTimes = 2;
        Frame();
        Current.SendMessage("Pressed", true);
        Current.SendMessage("Pressed", true);
        Assert.True(Current.transform.GetChild(3).gameObject.activeSelf);
        // The 2-second wait counts from the last tap: 1.9 s leaves stage 0, and 0.1 s more reaches
        // stage 1.
        Engine.Step(1.9f);
        Assert.Equal(0, Game._CurrentStage);
        Engine.Step(0.1f);
        Assert.Equal(1, Game._CurrentStage);

        Lay<ChickenStage>(1, 4)._HowManyTimes = 2;
        Frame();
        GameObject chicken = Current;
        chicken.SendMessage("Pressed", true);
        chicken.SendMessage("Pressed", true);
        // A third tap past the needed two loses the game on the last life. The index stays at 0
        // even after the 2-second wait.
        chicken.SendMessage("Pressed", true);
        Engine.Step(2);
        Assert.Equal(0, Game._Health);
        Assert.Equal(0, Game._CurrentStage);
    }

    [Fact]
    public void A_downward_swipe_in_the_band_tears_and_clears_the_stage_two_seconds_later()
    {
        Swipe swipe = Lay<Swipe>(3, 2);
        // Both holders get Animators so that the tear animation can be played and logged to the
        // console.
        swipe._AnimHolder1 = swipe.transform.GetChild(0).gameObject;
        swipe._AnimHolder2 = swipe.transform.GetChild(1).gameObject;
        swipe._AnimHolder1.AddComponent<Animator>();
        swipe._AnimHolder2.AddComponent<Animator>();
        Frame();
        // A swipe at x 100 writes nothing, while the same downward swipe at x 600 plays Tear, so
        // only the band around the second x counts.
        Assert.Equal("", Output(() => Swiping(100, 900, 100, 600)));

        Assert.Contains("plays Tear", Output(() => Swiping(600, 900, 600, 600)));
        // The stage clears 2 seconds after the tear: not at 1.9 s, but at 2.0 s.
        Engine.Step(1.9f);
        Assert.Equal(0, Game._CurrentStage);
        Engine.Step(0.1f);
        Assert.Equal(1, Game._CurrentStage);
    }

    static void Swiping(float x, float y, float toX, float toY)
    {
        // Each touch phase gets its own frame so the stage sees the start point before the move.
        Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) } };
        Frame();
        Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(toX, toY) } };
        Frame();
        // Clearing the touches keeps later frames in the test from seeing a held finger.
        Input.touches = new Touch[0];
    }

    [Fact]
    public void Holding_both_inputs_clears_the_stage_once()
    {
        Lay<Simultaneous>(3, 0);
        Frame();
        GameObject stage = Current;
        // One input alone, even across a frame, leaves the stage at index 0.
        stage.SendMessage("OneSet", true);
        Frame();
        Assert.Equal(0, Game._CurrentStage);

        stage.SendMessage("TwoSet", true);
        // With both set, half a second moves the index to 1 and no further. The finish panel stays
        // hidden because the one-tap stage from Lay still follows.
        Engine.Step(0.5f);
        Assert.Equal(1, Game._CurrentStage);
        Assert.False(Game._PanelFinish.activeSelf);
    }

    [Fact]
    public void Items_dragged_into_their_own_slots_clear_the_stage_and_a_wrong_fill_costs_a_life()
    {
        SlotsHolder holder = Lay<SlotsHolder>(3, 0);
        // Slot A gets its own position so that an item placed in it can be told apart from the
        // drag position of x 7.
        Slot slotA = Scene.Child(holder.gameObject, "A").AddComponent<Slot>();
        Slot slotB = Scene.Child(holder.gameObject, "B").AddComponent<Slot>();
        slotA.transform.position = new Vector3(1, 1, 0);
        GameObject tray = Scene.Child(Game.gameObject, "Tray");
        Drag itemA = Item(tray, "A");
        Drag itemB = Item(tray, "B");
        Frame();

        // Item A lands in slot B and fills it. Item B then finds slot B taken and goes back to the
        // tray with raycasts blocked again.
        DragInto(itemA, slotB);
        DragInto(itemB, slotB);
        Assert.Same(slotB.item, itemA.gameObject);
        Assert.Same(tray.transform, itemB.transform.parent);
        Assert.True(itemB.GetComponent<CanvasGroup>().blocksRaycasts);
        // Finish with a wrong item in slot B costs one life, taking health from 3 to 2.
        holder.Finish();
        Assert.Equal(2, Game._Health);

        // Moving item A into its own slot places it at the slot's x of 1 and frees slot B for item
        // B, so the second Finish clears the stage.
        DragInto(itemA, slotA);
        DragInto(itemB, slotB);
        Assert.Equal(1f, itemA.transform.position.x);
        holder.Finish();
        Assert.Equal(1, Game._CurrentStage);
    }

    [Fact]
    public void A_full_basket_clears_the_stage_on_the_next_drop()
    {
        // The basket holds three items. The first two drops leave the stage at index 0, and the
        // third one fills it and clears the stage.
        SlotWithManyItems basket = Lay<SlotWithManyItems>(3, 0);
        basket._ObjectsToHold = 3;
        GameObject tray = Scene.Child(Game.gameObject, "Tray");
        Drag[] items = { Item(tray, "1"), Item(tray, "2"), Item(tray, "3") };
        Frame();
        DragInto(items[0], basket);
        DragInto(items[1], basket);
        Assert.Equal(0, Game._CurrentStage);
        DragInto(items[2], basket);
        Assert.Equal(1, Game._CurrentStage);
    }

    static Drag Item(GameObject tray, string name)
    {
        GameObject item = Scene.Child(tray, name);
        // The CanvasGroup is what DragInto checks to see raycasts turned off during the drag.
        item.AddComponent<CanvasGroup>();
        return item.AddComponent<Drag>();
    }

    // As the event system calls the handlers for a drag from the item onto the slot.
    static void DragInto(Drag item, Component slot)
    {
        // Both the slot and the basket take the drop through IDropHandler, so either can be passed
        // as the Component. The calls follow the event system's order: begin, drag, drop, end.
        PointerEventData data = new PointerEventData { position = new Vector2(7, 7) };
        item.OnBeginDrag(data);
        Assert.False(item.GetComponent<CanvasGroup>().blocksRaycasts);
        item.OnDrag(data);
        // During the drag the item follows the pointer to x 7. The drop handler then decides where
        // it really ends up.
        Assert.Equal(7f, item.transform.position.x);
        slot.GetComponent<IDropHandler>().OnDrop(data);
        item.OnEndDrag(data);
    }

    [Fact]
    public void A_shake_clears_the_stage_and_a_slow_tilt_does_not()
    {
        // A timer of 10 seconds keeps the countdown from running out while the test runs.
        Lay<ShakeDetect>(3, 0)._SetTimer = 10;
        Frame();
        // An acceleration of 0.5 on x does not count as a shake, while 3 on x clears the stage and
        // hides the timer.
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Frame();
        Assert.Equal(0, Game._CurrentStage);

        Input.acceleration = new Vector3(3f, 0, 0);
        Frame();
        Assert.Equal(1, Game._CurrentStage);
        Assert.False(Game._TextLoseTimer.gameObject.activeSelf);
    }

    [Fact]
    public void The_piece_goes_back_on_an_enemy_and_reaching_the_goal_clears_the_stage_half_a_second_later()
    {
        SwipeUP piece = Lay<SwipeUP>(3, 0);
        piece.transform.position = new Vector3(10, 20, 0);
        Frame();
        // The drag moves the piece to the pointer's x of 300 but leaves y at 20, so only the
        // horizontal position follows the finger.
        PointerEventData data = new PointerEventData { position = new Vector2(300, 900) };
        piece.OnBeginDrag(data);
        piece.OnDrag(data);
        Assert.Equal(300f, piece.transform.position.x);
        Assert.Equal(20f, piece.transform.position.y);

        // An Enemy trigger puts the piece back at its starting x of 10 and costs a life. The drag
        // after it no longer moves the piece.
        piece.gameObject.SendMessage("OnTriggerEnter", Tagged("Enemy"));
        Assert.Equal(10f, piece.transform.position.x);
        Assert.Equal(2, Game._Health);
        piece.OnDrag(data);
        Assert.Equal(10f, piece.transform.position.x);

        // The Win trigger clears the stage half a second later: not yet at 0.4 s, but at 0.5 s.
        piece.gameObject.SendMessage("OnTriggerEnter", Tagged("Win"));
        Engine.Step(0.4f);
        Assert.Equal(0, Game._CurrentStage);
        Engine.Step(0.1f);
        Assert.Equal(1, Game._CurrentStage);
    }

    /// <summary>
    /// The collider's GameObject carries the tag that the trigger handler reads.
    /// </summary>
    static Collider Tagged(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

    [Fact]
    public void Turning_the_phone_to_landscape_left_empties_the_glass_for_good()
    {
        UpsideDown stage = Lay<UpsideDown>(3, 2);
        stage._Full = stage.transform.GetChild(0).gameObject;
        stage._Empty = stage.transform.GetChild(1).gameObject;
        // Landscape right leaves the glass full, while landscape left empties it. Returning to
        // portrait afterwards does not refill it.
        Input.deviceOrientation = DeviceOrientation.LandscapeRight;
        Frame();
        Assert.True(stage._Full.activeSelf);

        Input.deviceOrientation = DeviceOrientation.LandscapeLeft;
        Frame();
        Input.deviceOrientation = DeviceOrientation.Portrait;
        Frame();
        Assert.False(stage._Full.activeSelf);
        Assert.True(stage._Empty.activeSelf);
    }

    [Fact]
    public void The_safe_wheels_wrap_between_nine_and_zero_and_show_their_digit()
    {
        Safe safe = Lay<Safe>(3, 1);
        // Ten sprites give one per digit. Each wheel's shown sprite is taken from the sprite list
        // by its current number.
        safe._NumberSprites = new Sprite[10];
        for (int n = 0; n < 10; n++) safe._NumberSprites[n] = new Sprite();
        safe._CurrentNumbers = new[] { 9 };
        safe._Numbers = new[] { safe.transform.GetChild(0).gameObject };
        Image wheel = safe._Numbers[0].AddComponent<Image>();

        // No frame is needed, because the messages update the wheel at once. Plus from 9 wraps to
        // 0, and Minus from 0 wraps back to 9.
        safe.gameObject.SendMessage("Plus", 0);
        Assert.Equal(0, safe._CurrentNumbers[0]);
        Assert.Same(safe._NumberSprites[0], wheel.overrideSprite);
        safe.gameObject.SendMessage("Minus", 0);
        Assert.Same(safe._NumberSprites[9], wheel.overrideSprite);
    }
}
