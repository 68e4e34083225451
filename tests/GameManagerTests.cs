/*
 * Each test gets a fresh GameManager from Program.LoadScene, since xUnit creates a new class
 * instance per test, drives it by calling its click handlers directly, and checks the story text,
 * the two button labels and the end Canvas. The last test instead feeds scripted answers to
 * Program.Main and reads back what it printed.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// GameManager wired and started as the example, playing Unity's part, wires and starts it.
public class GameManagerTests
{
    private readonly GameManager gameManager = Program.LoadScene();

    private bool EndCanvasEnabled => gameManager.canvas.GetComponent<Canvas>().enabled;

    /// <summary>
    /// The story text is matched only by its start, the button labels exactly.
    /// </summary>
    private void AssertShown(string storyStart, string option1Text, string option2Text){
        Assert.StartsWith(storyStart, gameManager.mainText.text);
        Assert.Equal(option1Text, gameManager.option1.GetComponentInChildren<Text>().text);
        Assert.Equal(option2Text, gameManager.option2.GetComponentInChildren<Text>().text);
    }

    [Fact]
    public void StartShowsBlock1AndHidesEndCanvas(){
        AssertShown("You just entered UCLA", "The pre-med frat", "The tech club");
        Assert.False(EndCanvasEnabled);
    }

    [Fact]
    public void ChoicesFollowLinkedBlocksToAnEnding(){
        gameManager.Button2Clicked();
        gameManager.Button1Clicked();
        gameManager.Button2Clicked();
        AssertShown("Congratulations! You landed a job as a game developer", "End game", "Start over");
    }

    [Fact]
    public void EndGameOnAnEndingEnablesEndCanvas(){
        gameManager.Button1Clicked();
        gameManager.Button1Clicked();
        gameManager.Button2Clicked();
        gameManager.Button1Clicked();
        Assert.True(EndCanvasEnabled);
    }

    [Fact]
    public void StartOverOnAnEndingShowsBlock1Again(){
        gameManager.Button2Clicked();
        gameManager.Button2Clicked();
        gameManager.Button1Clicked();
        gameManager.Button2Clicked();
        AssertShown("You just entered UCLA", "The pre-med frat", "The tech club");
    }

    [Fact]
    public void Button1OnBlock7MovesOnInsteadOfEnding(){
        gameManager.Button2Clicked();
        gameManager.Button1Clicked();
        gameManager.Button1Clicked();
        AssertShown("Since you're still unsure", "End game", "Start over");
        Assert.False(EndCanvasEnabled);
    }

    [Fact]
    public void ExampleIgnoresOtherInputAndEndsOnEndScreen(){
        StringWriter output = new StringWriter();
        // "3" matches neither choice; the next answers 1, 1, 2 reach an ending and the final 1
        // picks End game, which ends the loop.
        Console.SetIn(new StringReader("3\n1\n1\n2\n1\n"));
        Console.SetOut(output);
        Program.Main();
        // Answers are not echoed, so each piece after a prompt is the screen printed after one
        // answer: index 1 follows "3", index 4 follows 1, 1, 2, and index 5 holds the end message.
        string[] screens = output.ToString().Split("> ");
        Assert.StartsWith("You just entered UCLA", screens[1].Trim());
        Assert.StartsWith("Congratulations! You became a speech-language pathologist", screens[4].Trim());
        Assert.EndsWith("The end screen is shown.", screens[5].Trim());
    }
}
