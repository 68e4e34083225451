/*
 * Runs a two-choice branching story in a Unity scene. Static StoryBlock fields form the story
 * graph: each holds passage text, two button labels, an ID and links to the next blocks. Start
 * shows block1 and hides a separate canvas. DisplayBlock writes a block into the UI and records it
 * as currentBlock, which both click handlers read to follow a link. On an ending (ID above 7), the
 * first button reveals that canvas and the second restarts from block1.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One node of the story graph; ending nodes keep both links null and rely on their ID to stop the
/// handlers from following them.
/// </summary>
class StoryBlock{
    public string story;
    public string option1Text;
    public string option2Text;
    /// <summary>
    /// Shown when the first button is pressed; option2Block plays the same role for the second
    /// button.
    /// </summary>
    public StoryBlock option1Block;
    public StoryBlock option2Block;
    /// <summary>
    /// The handlers treat any value above 7 as an ending, so a new branching block must use an ID
    /// of 7 or below, and a new ending one above 7, or the buttons misbehave.
    /// </summary>
    public int blockID;

    /// <summary>
    /// All parameters have defaults, so ending blocks pass only text, labels and ID and keep both
    /// links null.
    /// </summary>
    public StoryBlock(string story="", string option1Text="", string option2Text="", int blockID=0, StoryBlock option1Block=null, StoryBlock option2Block=null){
        this.story = story;
        this.option1Text = option1Text;
        this.option2Text = option2Text;
        this.option1Block = option1Block;
        this.option2Block = option2Block;
        this.blockID = blockID;
    }
}
public class GameManager : MonoBehaviour
{
    public Text mainText;
    public Button option1;
    public Button option2;
    public GameObject canvas;
    /// <summary>
    /// The only state shared between DisplayBlock and the click handlers; it changes only inside
    /// DisplayBlock.
    /// </summary>
    private StoryBlock currentBlock;

    /// <summary>
    /// Static initializers run in the order they are written, so endings come first; a block
    /// declared above one it links to would read that field while it is still null.
    /// </summary>
    private static StoryBlock block12 = new StoryBlock("Congratulations! You landed a job as a game developer after graduation. You are really happy you chose to keep pursuing game development despite having doubts. You recently released a best-selling game and receive many awards for your work. Great job! \n\n THE END.", "End game", "Start over", 12);

    private static StoryBlock block11 = new StoryBlock("Since you're still unsure of what your passion is, you decide to go back to school to have more time to figure it out. During your senior year of undergrad, you decide to apply to grad school to continue your studies. You are currently in grad school and working on getting your Master's. \n\n THE END.", "End game", "Start over", 11);

    private static StoryBlock block10 = new StoryBlock("Congratulations! You landed a job as a web developer after graduation. You are really happy you chose to keep pursuing web development despite having doubts. You're living in your dream city in your dream house. Great job! \n\n THE END.", "End game", "Start over", 10);

    private static StoryBlock block9 = new StoryBlock("Congratulations! You became a doctor after graduation! You continued with medical school applications and luckily were able to get accepted. You're living a stable lifestyle and your parents are very proud of you. Great job! \n\n THE END.", "End game", "Start over", 9);

    private static StoryBlock block8 = new StoryBlock("Congratulations! You became a speech-language pathologist after graduation! Your minor in linguistics help you figure out that you want to continue working with languages. You discovered a new career that helped you continue in the medical field but also include your passion. Great job! \n\n THE END.", "End game", "Start over", 8);

    /// <summary>
    /// Example: a first-button click here checks ID 7, which is not above 7, so block11 is shown,
    /// while the second button leads to block12.
    /// </summary>
    private static StoryBlock block7 = new StoryBlock("Your internship ends and you're deciding if this is the career path for you. On the one hand, you loved creating games and seeing your projects come to life. However, the work is tough since you've never coded before college and are intimidated by the talented computer science majors. What should you do? \n\n Keep searching for your passion. If you're unsure, it's probably not the path for you. \n\n Keep pursuing game development. Nothing comes easy the first time, and you know you love what you do.", "Keep searching for your passion", "Keep pursuing game development", 7, block11, block12);

    private static StoryBlock block6 = new StoryBlock("Your internship ends and you're deciding if this is the career path for you. On the one hand, the work turned out to be really rewarding. Some people have reached out to you wondering if you can help build the website for their business. However, the work is tough since you've never coded before college and are intimidated by the talented computer science majors. What should you do? \n\n Keep searching for your passion. If you're unsure it's probably not the path for you. \n\n Keep pursuing web development. Nothing comes easy the first time, and you know you love what you do.", "Keep searching", "Keep pursuing web development.", 6, block11, block10);

    private static StoryBlock block5 = new StoryBlock("You decide to pursue a neuroscience minor to boost your med school application. It's really tough work but you know this will help you in the long run. In your senior year of undergrad, you start to apply to med school, and suddenly start to have second thoughts. You're unsure if you should continue to apply to med school when you're already feeling burnt out. But you've also come so far and invested a lot of time towards this path. What should you do? \n\n Keep searching for your passion. If you're unsure, it's probably not the path for you. \n\n Continue with med school. It's a great career and you want to make your parents proud.", "Keep searching", "Continue with med school", 5, block11, block9);

    /// <summary>
    /// Both choices lead straight to endings, so the linguistics path is one step shorter than the
    /// neuroscience path through block5.
    /// </summary>
    private static StoryBlock block4 = new StoryBlock("You start taking classes in linguistics and discover that you really enjoy the subject. You know you've decided already that you're pursuing med school but suddenly you're having second thoughts. What should you do? \n \n Continue pursuing med school. You want to make your parents proud. \n \n Pursue this newfound passion. Who knows, you might be happier in this path but it may be less stable than being a doctor.", "Continue pursuing med school.", "Pursue this newfound passion.", 4, block9, block8);

    private static StoryBlock block3 = new StoryBlock("While in the tech club, you learn how to program and build projects. After interacting with some club members, they tell you you're next step is to secure an internship. Which one do you choose? \n \n Game development. You love playing video games and storytelling. It's fun to be able to play what you have created. \n \n Web development. Websites are becoming increasingly common, especially for building your brand and business. Plus, you can build your own website to show to recruiters.", "Game development", "Web development", 3, block7, block6);

    private static StoryBlock block2 = new StoryBlock("In your new frat, you meet many peers with similar career goals. You discuss applying to med school with them, and decide that a minor may help boost your application. You do some research on the minors at UCLA and find a couple that interest you. Which do you choose? \n \n Linguistics. You loved learning languages in high school and this is your chance to study one of your passions. \n \nNeuroscience. If you're planning on going to med school, you should pick up a minor closely related to the field.", "Linguistics", "Neuroscience", 2, block4, block5);

    /// <summary>
    /// Root of the graph: the first button leads to block2 on the pre-med path, and the second
    /// leads to block3 on the tech path.
    /// </summary>
    private static StoryBlock block1 = new StoryBlock("You just entered UCLA as freshmeat. You are overwhelemed with excitement with all the new possiblities ahead of you. As a cognitive science major, you're curious what kind of career you can pursue with your major. You know your parents want you to be the first doctor in the family but you're not sure yet if that is your passion. You decide you want to join a club. Knowing that you don't want to spread yourself too thin, you choose one club to join. \n \n The pre-med frat. It'll be helpful to have some peers pursuing med school. \n\n The tech club. You know technology is a growing and promising industry.", "The pre-med frat", "The tech club", 1, block2, block3);

    void Start()
    {
        // Filling the UI here also sets currentBlock before any click can be handled.
        DisplayBlock(block1);
        // The canvas stays hidden until the first button is pressed on an ending.
        canvas.GetComponent<Canvas>().enabled = false;
    }

    /// <summary>
    /// GetComponentInChildren finds each button's label Text, so every button needs a Text child
    /// for its label to change.
    /// </summary>
    void DisplayBlock(StoryBlock block){
        mainText.text = block.story;
        option1.GetComponentInChildren<Text>().text = block.option1Text;
        option2.GetComponentInChildren<Text>().text = block.option2Text;
        currentBlock = block;
    }

    /// <summary>
    /// Example: on block11 (ID 11) the canvas is enabled and the ending stays on screen; on block3
    /// (ID 3) block7 is displayed.
    /// </summary>
    public void Button1Clicked(){
        if(currentBlock.blockID > 7){
            canvas.GetComponent<Canvas>().enabled = true;
            return;
        }
        // Safe to follow because only non-ending blocks reach this line, and their links were
        // filled in at construction.
        DisplayBlock(currentBlock.option1Block);
    }
    /// <summary>
    /// Example: on an ending, this restarts at block1 without re-hiding the canvas, so a canvas
    /// already shown stays enabled.
    /// </summary>
    public void Button2Clicked(){
        if(currentBlock.blockID > 7){
            DisplayBlock(block1);
            return;
        }
        // On block1 this leads to block3, the tech club branch.
        DisplayBlock(currentBlock.option2Block);
    }
}
