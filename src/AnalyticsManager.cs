/*
 * Sends gameplay and purchase events to Google Analytics under the "User" category, and dispatches
 * each one as soon as it is added. PlayGame starts a game timer that EndGame stops and reports.
 * EndGame reports the timer only if PlayGame ran earlier, but it always reports the played-stage
 * event.
 */
using UnityEngine;

public class AnalyticsManager {
    const string category_user = "User";
    const string event_startgame = "StartGame";
    const string event_gametime = "GameTime";
    const string event_playgame = "PlayGame";
    const string event_playslotmachine = "PlaySlotMachine";
    const string event_playroulette = "PlayRoulette";
    const string event_clearachievement = "ClearAchievement";
    const string event_invitefriend = "InviteFriend";
    const string event_feed = "FacebookFeed";


    GAUserTimer m_gameTimer;

    private static AnalyticsManager s_instance;
    public static AnalyticsManager Instance {
        get {
            if (s_instance == null) {
                s_instance = new AnalyticsManager();
            }
            return s_instance;
        }
    }

    public void Init() {
        GAEvent newEvent = new GAEvent(category_user, event_startgame);
        GoogleAnalytics.instance.Add(newEvent);
        GoogleAnalytics.instance.Dispatch();
    }

    public void PlayGame() {
        // Each call replaces the previous timer, so a timer that was never stopped is dropped
        // without being reported.
        m_gameTimer = new GAUserTimer(category_user, event_gametime);
        m_gameTimer.Start();
    }
    public void EndGame(string stagename) {
        if (m_gameTimer != null) {
            m_gameTimer.Stop();
            GoogleAnalytics.instance.Add(m_gameTimer);
        }

        // The stage name becomes the event label.
        GAEvent gameEvent = new GAEvent(category_user, event_playgame, stagename);
        GoogleAnalytics.instance.Add(gameEvent);
        GoogleAnalytics.instance.Dispatch();
    }

    public void PlaySlotMachine(CommonDefine.SlotMachineTicketType ticketType) {
        // The enum member's name is used as the event label.
        GAEvent playEvent = new GAEvent(category_user, event_playslotmachine, ticketType.ToString());
        GoogleAnalytics.instance.Add(playEvent);
        GoogleAnalytics.instance.Dispatch();
    }
    public void PlayRoulette() {
        GAEvent playEvent = new GAEvent(category_user, event_playroulette);
        GoogleAnalytics.instance.Add(playEvent);
        GoogleAnalytics.instance.Dispatch();
    }
    public void ClearAchievement(string achievmentid) {
    }

    public void PurchaseShop(string productid, string productname, float costValue) {
        // The explicit cast converts the float cost to decimal for the purchase record.
        GAPurchaseItem purchase = new GAPurchaseItem(productid, productname, (decimal)costValue);
        GoogleAnalytics.instance.Add(purchase);
        GoogleAnalytics.instance.Dispatch();
    }

    public void FacebookFeed() {
        GAEvent feedEvent = new GAEvent(category_user, event_feed);
        GoogleAnalytics.instance.Add(feedEvent);
        GoogleAnalytics.instance.Dispatch();
    }

    public void InviteFriend(int count) {
        // The invite count is sent as the event value, with an empty label.
        GAEvent feedEvent = new GAEvent(category_user, event_invitefriend, string.Empty, count);
        GoogleAnalytics.instance.Add(feedEvent);
        GoogleAnalytics.instance.Dispatch();
    }
}
