/*
 * Shows a paged help screen with 11 pages whenever the shared MainMenuS.window_m equals 6. Each
 * page has a title, a picture and a caption. Update and OnGUI share the swipe state: Update
 * measures how far the first touch travelled horizontally and arms HasTouch. OnGUI then turns the
 * page by that travel or by the arrow buttons, wraps the page number, draws the current page, and
 * offers a return button that sets window_m back to 1. Sizes come from Screen and the SizeGUI
 * constants, so the layout scales with the screen.
 */
using UnityEngine;

public class Help : MonoBehaviour 
{

    /// <summary>
    /// Played through GetAS at volume scale 2 when either arrow or the return button is pressed.
    /// Swipes play no sound.
    /// </summary>
    public AudioClip Click_Button;
    /// <summary>
    /// Looked up once in Awake and used for every click sound.
    /// </summary>
    private AudioSource GetAS;

    public GUISkin Back;
    public GUISkin Label_Name;

    public GUISkin Description;

    public GUISkin Arrow_left;
    public GUISkin Arrow_right;

    /// <summary>
    /// One picture per page. OnGUI shows them in the order declared here, from page 1 (Coints) to
    /// page 11 (JumpPlatform).
    /// </summary>
    public Texture2D Coints;
    public Texture2D Dead;
    public Texture2D Energy;
    public Texture2D Nav_1;
    public Texture2D Nav_2;
    public Texture2D CTRL;
    public Texture2D Jumpr;
    public Texture2D Horn;
    public Texture2D Arrow;
    public Texture2D Allert;
    public Texture2D JumpPlatform;

    /// <summary>
    /// Current help page, kept in 1..11 by the wrap checks in OnGUI. It is not reset when the
    /// screen is left, so reopening help shows the last page viewed.
    /// </summary>
    private int Count_Arrow_Help = 1;

    /// <summary>
    /// Only x is used. y is always stored as 0.
    /// </summary>
    private Vector2 DeltaPositionBegan;
    /// <summary>
    /// Holds the end position only for a moment. It is overwritten with the travel (start x minus
    /// end x), and OnGUI reads that travel.
    /// </summary>
    private Vector2 DeltaPositionEnd;

    /// <summary>
    /// Armed by Update when a touch ends on the help screen. Cleared by OnGUI once a swipe long
    /// enough to turn a page has been applied.
    /// </summary>
    private bool HasTouch;
    private bool TouchMove;

    void Awake()
    {
        // An AudioSource must be on the same GameObject. Without one, GetAS is null and the first
        // click sound throws.
        GetAS = GetComponent<AudioSource>();
    }

    void Update()
    {
        // Only the first touch is tracked. Began and Ended are checked in the same frame, so the
        // start is recorded before any later end replaces it.
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            // Saved as the start of a possible swipe. Vertical movement is ignored.
            DeltaPositionBegan = new Vector2(Input.GetTouch(0).position.x, 0);
        } else if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            DeltaPositionEnd = new Vector2(Input.GetTouch(0).position.x, 0);
            // Positive means the finger moved left. For example, a start of 800 and an end of 500
            // give a travel of 300.
            DeltaPositionEnd.x = DeltaPositionBegan.x - DeltaPositionEnd.x;

            // Update only records the swipe and OnGUI acts on it, because OnGUI can run several
            // times per frame and would otherwise turn more than one page. OnGUI clears the flag
            // only when the travel is past 150 pixels, so a short tap leaves it set until the next
            // swipe replaces the travel. A swipe that ends on another page is not kept.
            HasTouch = MainMenuS.window_m == 6;
        }
    }

    void OnGUI()
    {
        // OnGUI runs for every menu window, so everything, including the swipe handling, is done
        // only while help is the active window.
        if (MainMenuS.window_m == 6) // Help
        {
            /* BOX */

            GUI.Box(new Rect(10, SizeGUI.SCORE_BOARD_H + 6, Screen.width - 15, Screen.height - 15), string.Empty); // BOX

            GUI.Box(new Rect(10, SizeGUI.SCORE_BOARD_H + 6, Screen.width - 15, Screen.height - 15), string.Empty); // BOX

            // The skin is switched before each control, because GUI.skin applies to every control
            // drawn after it until it is set again.
            GUI.skin = Arrow_left;

            // The arrows are the picture's height tall, centred vertically, and a sixth of a third
            // narrower. On a 1920x1080 screen the button is about 331 px wide and 568 px tall. It
            // starts at x ≈ 640 − 110 = 530, so it overlaps the left edge of the picture, which
            // spans x 640 to 1280.
            if (GUI.Button(new Rect((Screen.width / 2 - Screen.width / 3f / 2) - (Screen.width / 5.8f) / 3, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 5.8f, Screen.height / 1.9f), string.Empty)) // Arrow_left
            {
                // May drop to 0. The wrap check below moves it to 11 in the same OnGUI call,
                // before anything is drawn.
                Count_Arrow_Help--;

                GetAS.PlayOneShot(Click_Button, 2);
            }

            GUI.skin = Arrow_right;

            // Mirrors the left arrow around the centre. On a 1920x1080 screen it starts at x ≈ 960
            // + 110 = 1070.
            if (GUI.Button(new Rect((Screen.width / 2 + (Screen.width / 5.8f / 3)), Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 5.8f, Screen.height / 1.9f), string.Empty)) // Arrow_right
            {
                Count_Arrow_Help++;

                GetAS.PlayOneShot(Click_Button, 2);
            }

            // A leftward swipe longer than 150 px moves to the next page. For example, a travel of
            // 300 turns one page, and HasTouch is cleared so later OnGUI calls do not turn it
            // again.
            if (DeltaPositionEnd.x > 150 & HasTouch)
            {
                Count_Arrow_Help++;

                HasTouch = false;
            }

            // A rightward swipe longer than 150 px moves to the previous page. Travel between −150
            // and 150 changes nothing.
            if (DeltaPositionEnd.x < -150 & HasTouch)
            {
                Count_Arrow_Help--;

                HasTouch = false;
            }

            /* Count_Arrow_Help */

            if (Count_Arrow_Help < 1)
            {
                // Wrapping makes the pages circular. Going back from page 1 shows page 11.
                Count_Arrow_Help = 11;
            }

            if (Count_Arrow_Help > 11)
            {
                // Going forward from page 11 shows page 1. Each press or swipe changes the value
                // by only one, so a single check on each side is enough.
                Count_Arrow_Help = 1;
            }

            // Every page uses the same three-part layout; only the texts and texture change. The
            // picture is a third of the screen width and 1/1.9 of its height, centred. The title
            // sits above it and the caption below it.
            if (Count_Arrow_Help == 1)
            {


                GUI.skin = Label_Name;
                // This writes the font size into the GUISkin asset itself, so any other user of
                // that skin gets the same size.
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                // The title is a fixed 1000 px wide label, centred on the screen by starting 500
                // px left of the centre. Its top is 5 px plus twice the title font size above the
                // picture. On 1080 px height, the picture top is 540 − 284 ≈ 256.
                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Coints(Валюта игры)");


                // On a 1920x1080 screen the rectangle is x 640, y ≈ 256, 640 wide and ≈ 568 tall.
                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), Coints);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                // The caption starts 12 px below the picture's bottom edge (about 824 on a 1080 px
                // screen). It is 400 px tall, which leaves room for the multi-line captions on
                // later pages.
                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), "Нужна для покупок в Магазине.");

            }

            if (Count_Arrow_Help == 2)
            {
                GUI.skin = Label_Name;
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Число раз гибели модуля");


                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), Dead);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), "Прыгая мимо платформы теряешь 1% энергии.");

            }

            if (Count_Arrow_Help == 3)
            {

                GUI.skin = Label_Name;
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Энергия модуля");


                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), Energy);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), "Нужно не забывать оставлять Coints'ы\nдля пополнения Энергии.");

            }

            if (Count_Arrow_Help == 4)
            {
                GUI.skin = Label_Name;
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Кнопки навигации");


                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), Nav_1);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), string.Empty);

            }

            if (Count_Arrow_Help == 5)
            {
                GUI.skin = Label_Name;
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Кнопки навигации");


                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), Nav_2);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), string.Empty);

            }

            if (Count_Arrow_Help == 6)
            {
                GUI.skin = Label_Name;
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Кнопки контроля модуля");


                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), CTRL);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), string.Empty);

            }

            if (Count_Arrow_Help == 7)
            {
                GUI.skin = Label_Name;
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Джампр");


                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), Jumpr);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), "Нужен для получения Coints'ов\nЧем больше собирешь, тем лучше.");

            }

            if (Count_Arrow_Help == 8)
            {
                GUI.skin = Label_Name;
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Звук Горна");


                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), Horn);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), "Если слышишь звук Горна,\nзначит на этом этапе спрятан бонусный уровень.");

            }

            if (Count_Arrow_Help == 9)
            {
                GUI.skin = Label_Name;
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Стрелка");


                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), Arrow);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), "Указывает нахождение бонусного уровня.\nЕсли повезет, то модуль не погибнет.");

            }

            if (Count_Arrow_Help == 10)
            {
                GUI.skin = Label_Name;
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Платформы и объекты Красного цвета");


                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), Allert);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), "Препятствия этапа, на которые не стоит попадать.");

            }

            if (Count_Arrow_Help == 11)
            {
                GUI.skin = Label_Name;
                Label_Name.label.fontSize = SizeGUI.FONT_NAME;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - (Screen.height / 1.9f) / 2 - 5 - (2 * SizeGUI.FONT_NAME), 1000, 400), "Платформа синего цвета");


                GUI.DrawTexture(new Rect(Screen.width / 2 - (Screen.width / 3f) / 2, Screen.height / 2 - (Screen.height / 1.9f) / 2, Screen.width / 3f, Screen.height / 1.9f), JumpPlatform);

                GUI.skin = Description;
                Description.label.fontSize = SizeGUI.FONT;

                GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + (Screen.height / 1.9f) / 2 + 12, 1000, 400), "Увеличивает силу прыжка модуля.\nЧем с большей скоростью на нее прыгнешь,\nтем сильнее получится прыжок.");

            }

            // - - - - - - - - - RETURN

            GUI.skin = Back;

            // A square button of side SizeGUI.SIZE_NAVIAGTION, 15 px from the left edge and 7 px
            // above the bottom edge.
            if (GUI.Button(new Rect(15, Screen.height - SizeGUI.SIZE_NAVIAGTION - 7, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) // RETURN
            {
                GetAS.PlayOneShot(Click_Button, 2);

                // Once the window leaves 6, this script stops drawing help and stops arming
                // swipes. The page number is kept for the next visit.
                MainMenuS.window_m = 1; // Меню
            }

        }
    }
}
