/*
 * Turns the end of a mission into saved progress and a medal result, all in one method that reads
 * and writes integer keys in Unity's PlayerPrefs. Three flags pick a mode, checked in the order
 * Campaign1, Campaign2, DogFightMode. MissionNum then picks one block inside that mode. Each block
 * raises the mode's progress key to at least MissionNum + 1 and compares MissionCStatus with the
 * mission's stored medal. The only value handed on is Results.Medal, which is reset first and set
 * again only when a better medal is written. Callers therefore set the flags, MissionNum and
 * MissionCStatus before calling, and read Results.Medal afterwards.
 */
using UnityEngine;
public partial class MissionManager : MonoBehaviour
{
   /// <summary>
   /// Being virtual, a subclass can replace the whole tally. Every block takes the same two steps:
   /// a progress write guarded by a &lt;= test, then an if / else-if chain on MissionCStatus 1, 2
   /// or 3 guarded by a &lt; test on the saved medal. Both guards only ever raise a stored value,
   /// so replaying a mission or earning a worse medal leaves that value as it was. Campaign keys
   /// cover missions 1 to 10 and dogfight keys 1 to 60. Any other MissionNum, or no flag set,
   /// writes nothing and leaves Results.Medal at 0.
   /// </summary>
   public virtual void TallyMedal()
   {
        // This is the only write of 0, and every later write sits behind a < test against the
        // saved medal. So a call that earns no improvement, has an unknown mission number or has
        // no mode flag set ends with 0 here.
        Results.Medal = 0;
        // Campaign1 wins over the other two flags. If Campaign1 and Campaign2 are both true, only
        // C1 keys are touched, because the later modes sit in else-if branches that are skipped
        // once this test passes.
        if (Campaign1)
        {
            // Each MissionNum block names its own literal keys, here C1 for progress and C1M1Medal
            // for the medal. A new block needs its number, its <= threshold, its written value and
            // its key changed together. A key spelled differently reads PlayerPrefs' default of 0
            // and keeps a separate medal.
            if(MissionNum == 1)
            {
                // Unlike every other block, this unlock also needs the key CAMPAIGN1 to read
                // exactly 1. PlayerPrefs.GetInt returns 0 for a key that was never written. So on
                // a save where CAMPAIGN1 is unset or holds any other number, C1 stays where it was
                // after mission 1, while the medal below is still saved.
                if (PlayerPrefs.GetInt("C1") <= 1 && PlayerPrefs.GetInt("CAMPAIGN1") == 1)
                    PlayerPrefs.SetInt("C1", 2);

                // A fresh save reads C1M1Medal as 0, so any status from 1 to 3 passes its < test.
                // For example, status 2 gives 0 < 2, writes 2 and reports 2. A replay with status
                // 1 then fails 2 < 1, and the two else-if tests fail on status, so nothing is
                // written and Results.Medal stays 0.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C1M1Medal") < 1)
                {
                    // The stored value is the new best. It is reached only through the < test
                    // above, so the key never holds less than before this call.
                    PlayerPrefs.SetInt("C1M1Medal", 1);// Bronze
                     // Set in the same branch as the save, so the reported value always equals the
                     // medal just written and never a medal the player already held.
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C1M1Medal") < 2)
                {
                    // Reached only when MissionCStatus is 2. A stored 1 passes 1 < 2 and is
                    // overwritten, while a stored 3 fails the test and is kept.
                    PlayerPrefs.SetInt("C1M1Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C1M1Medal") < 3)
                {
                    PlayerPrefs.SetInt("C1M1Medal", 3);//Gold
                     // 3 is the top value the chain checks. Once C1M1Medal holds 3, no later
                     // finish of this mission can change the key or report a medal.
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 2)
            {
                // From mission 2 on, the unlock has no extra key test. With C1 at 2, finishing
                // mission 2 gives 2 <= 2 and writes 3. With C1 already at 6, the test 6 <= 2 fails
                // and progress is not pulled back.
                if (PlayerPrefs.GetInt("C1") <= 2 )
                    PlayerPrefs.SetInt("C1", 3); // Unlock level 3

                // The unlock above runs first and ignores MissionCStatus. So a status of 0, or any
                // value outside 1 to 3, still raises C1 while no medal is written.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C1M2Medal") < 1)
                {
                    PlayerPrefs.SetInt("C1M2Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C1M2Medal") < 2)
                {
                    PlayerPrefs.SetInt("C1M2Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C1M2Medal") < 3)
                {
                    PlayerPrefs.SetInt("C1M2Medal", 3);//Gold
                     // Results.Medal ends at 3 only when this call raised C1M2Medal to gold. A
                     // player who already held gold gets 0 after another gold finish, because 3 <
                     // 3 is false.
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 3)
            {
                // Progress can jump more than one step. If C1 reads 1 when mission 3 ends, 1 <= 3
                // holds and C1 becomes 4 at once.
                if (PlayerPrefs.GetInt("C1") <= 3 )
                    PlayerPrefs.SetInt("C1", 4);

                // Medal keys are kept per mission, so a gold on mission 2 has no effect on what
                // mission 3 can report. C1M3Medal starts from its own value, which is 0 if it was
                // never written.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C1M3Medal") < 1)
                {
                    PlayerPrefs.SetInt("C1M3Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C1M3Medal") < 2)
                {
                    PlayerPrefs.SetInt("C1M3Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C1M3Medal") < 3)
                {
                    PlayerPrefs.SetInt("C1M3Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 4)
            {
                // Every progress write follows the rule C1 = max(C1, MissionNum + 1). Here C1 at 4
                // or below becomes 5, and C1 at 5 or above is left alone.
                if (PlayerPrefs.GetInt("C1") <= 4 )
                    PlayerPrefs.SetInt("C1", 5);

                // Worked case: stored C1M4Medal is 1 and status is 3. The bronze test fails on
                // status, the silver test fails on status, and the gold test passes 1 < 3, so 3 is
                // saved and reported.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C1M4Medal") < 1)
                {
                    PlayerPrefs.SetInt("C1M4Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C1M4Medal") < 2)
                {
                    PlayerPrefs.SetInt("C1M4Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C1M4Medal") < 3)
                {
                    PlayerPrefs.SetInt("C1M4Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 5)
            {
                // Every C1 block writes the same key, so the value left after several finishes
                // follows the highest mission finished, not the last one. Finishing 5 and then 2
                // leaves C1 at 6, since 6 <= 2 fails.
                if (PlayerPrefs.GetInt("C1") <= 5 )
                    PlayerPrefs.SetInt("C1", 6);

                // Equal medals fail the < test. A stored 2 with status 2 gives 2 < 2 false, so a
                // repeat silver writes nothing and reports 0.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C1M5Medal") < 1)
                {
                    PlayerPrefs.SetInt("C1M5Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C1M5Medal") < 2)
                {
                    PlayerPrefs.SetInt("C1M5Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C1M5Medal") < 3)
                {
                    PlayerPrefs.SetInt("C1M5Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 6)
            {
                // Each block keeps the pairing: MissionNum n, test <= n, write n + 1, here with n
                // = 6. Changing only one of the three would leave C1 either unraised or raised to
                // another mission's value.
                if (PlayerPrefs.GetInt("C1") <= 6 )
                    PlayerPrefs.SetInt("C1", 7);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C1M6Medal") < 1)
                {
                    // Bronze is written only when nothing better is stored, because 1 is the
                    // lowest medal and the test needs the stored value below 1. Only a stored 0
                    // qualifies.
                    PlayerPrefs.SetInt("C1M6Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C1M6Medal") < 2)
                {
                    PlayerPrefs.SetInt("C1M6Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C1M6Medal") < 3)
                {
                    PlayerPrefs.SetInt("C1M6Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 7)
            {
                if (PlayerPrefs.GetInt("C1") <= 7 )
                    PlayerPrefs.SetInt("C1", 8);

                // At most one branch of the chain runs per call, because MissionCStatus equals at
                // most one of 1, 2 and 3. The else keywords only stop the remaining tests once a
                // branch is taken.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C1M7Medal") < 1)
                {
                    PlayerPrefs.SetInt("C1M7Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C1M7Medal") < 2)
                {
                    PlayerPrefs.SetInt("C1M7Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C1M7Medal") < 3)
                {
                    PlayerPrefs.SetInt("C1M7Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 8)
            {
                // Mission 8 leaves C1 at 9 or more, which is the threshold the mission 9 block
                // uses for its own write.
                if (PlayerPrefs.GetInt("C1") <= 8 )
                    PlayerPrefs.SetInt("C1", 9);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C1M8Medal") < 1)
                {
                    PlayerPrefs.SetInt("C1M8Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C1M8Medal") < 2)
                {
                    PlayerPrefs.SetInt("C1M8Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C1M8Medal") < 3)
                {
                    // The chain matches exactly 1, 2 and 3, not ranges. A status of 4 or -1 is not
                    // treated as gold or bronze, so C1M8Medal keeps its value and Results.Medal
                    // stays 0.
                    PlayerPrefs.SetInt("C1M8Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 9)
            {
                // Finishing mission 9 with C1 at 9 or lower writes 10. A C1 of 10 or more is left
                // as it is.
                if (PlayerPrefs.GetInt("C1") <= 9 )
                    PlayerPrefs.SetInt("C1", 10);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C1M9Medal") < 1)
                {
                    PlayerPrefs.SetInt("C1M9Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C1M9Medal") < 2)
                {
                    PlayerPrefs.SetInt("C1M9Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C1M9Medal") < 3)
                {
                    PlayerPrefs.SetInt("C1M9Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 10)
            {
                // This is the last C1 block, and it writes 11, one past the highest MissionNum
                // this mode handles. No block here tests or writes a C1 value above 11.
                if (PlayerPrefs.GetInt("C1") <= 10 )
                    PlayerPrefs.SetInt("C1", 11);

                // A MissionNum above 10, or 0 or negative, matches no block in this mode. Then
                // neither C1 nor any C1 medal key changes, and Results.Medal stays 0.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C1M10Medal") < 1)
                {
                    PlayerPrefs.SetInt("C1M10Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C1M10Medal") < 2)
                {
                    PlayerPrefs.SetInt("C1M10Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C1M10Medal") < 3)
                {
                    PlayerPrefs.SetInt("C1M10Medal", 3);// Gold
                     // Same top value as in every block. After this write, C1M10Medal can no
                     // longer rise, and every later finish of mission 10 reports 0.
                     Results.Medal = 3;
                }

            }

        }
        else if(Campaign2)
        {


            // Campaign2 is tested only when Campaign1 is false. Its mission 1 unlock needs no
            // extra key: a fresh save reads C2 as 0, 0 <= 1 holds, and C2 becomes 2.
            if(MissionNum == 1)
            {
                // C2 is a separate counter from C1, so finishing the same MissionNum in each
                // campaign raises each key on its own, and neither caps the other.
                if (PlayerPrefs.GetInt("C2") <= 1 )
                    PlayerPrefs.SetInt("C2", 2);

                // Medal keys here use the prefix C2M. A medal earned on mission 1 of the first
                // campaign never blocks or counts toward C2M1Medal.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C2M1Medal") < 1)
                {
                    PlayerPrefs.SetInt("C2M1Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C2M1Medal") < 2)
                {
                    PlayerPrefs.SetInt("C2M1Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C2M1Medal") < 3)
                {
                    PlayerPrefs.SetInt("C2M1Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 2)
            {
                // C2 at 0 on mission 2 writes 3 directly, since the test only asks whether
                // progress is at or below this mission's number.
                if (PlayerPrefs.GetInt("C2") <= 2 )
                    PlayerPrefs.SetInt("C2", 3); // Unlock level 3

                // Fresh-save case: C2M2Medal reads 0 and status is 1. The test 0 < 1 passes, 1 is
                // stored and 1 is reported.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C2M2Medal") < 1)
                {
                    PlayerPrefs.SetInt("C2M2Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C2M2Medal") < 2)
                {
                    PlayerPrefs.SetInt("C2M2Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C2M2Medal") < 3)
                {
                    PlayerPrefs.SetInt("C2M2Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 3)
            {
                // A later finish of mission 3 with C2 already at 4 or more skips the write
                // entirely, rather than rewriting the same value.
                if (PlayerPrefs.GetInt("C2") <= 3 )
                    PlayerPrefs.SetInt("C2", 4);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C2M3Medal") < 1)
                {
                    PlayerPrefs.SetInt("C2M3Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C2M3Medal") < 2)
                {
                    PlayerPrefs.SetInt("C2M3Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C2M3Medal") < 3)
                {
                    // Worked case: stored 1 and status 3 move the key straight to 3. There is no
                    // step through silver, because the chain compares only against the current
                    // status.
                    PlayerPrefs.SetInt("C2M3Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 4)
            {
                // The progress write runs on every call that reaches this block, whatever the
                // outcome below. So one finish of mission 4 in this mode is enough to make C2 at
                // least 5.
                if (PlayerPrefs.GetInt("C2") <= 4 )
                    PlayerPrefs.SetInt("C2", 5);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C2M4Medal") < 1)
                {
                    PlayerPrefs.SetInt("C2M4Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C2M4Medal") < 2)
                {
                    PlayerPrefs.SetInt("C2M4Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C2M4Medal") < 3)
                {
                    PlayerPrefs.SetInt("C2M4Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 5)
            {
                // The <= test includes equality, so C2 at exactly 5 when mission 5 ends is raised
                // to 6.
                if (PlayerPrefs.GetInt("C2") <= 5 )
                    PlayerPrefs.SetInt("C2", 6);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C2M5Medal") < 1)
                {
                    PlayerPrefs.SetInt("C2M5Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C2M5Medal") < 2)
                {
                    PlayerPrefs.SetInt("C2M5Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C2M5Medal") < 3)
                {
                    PlayerPrefs.SetInt("C2M5Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 6)
            {
                if (PlayerPrefs.GetInt("C2") <= 6 )
                    PlayerPrefs.SetInt("C2", 7);

                // Status 1 on a mission already at silver or gold fails here. The two later tests
                // then fail on status, so the saved medal and Results.Medal stay as they were.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C2M6Medal") < 1)
                {
                    PlayerPrefs.SetInt("C2M6Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C2M6Medal") < 2)
                {
                    PlayerPrefs.SetInt("C2M6Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C2M6Medal") < 3)
                {
                    PlayerPrefs.SetInt("C2M6Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 7)
            {
                // C2 at 3 when mission 7 ends becomes 8, skipping the values 4 to 7. No block
                // checks that the earlier missions were finished.
                if (PlayerPrefs.GetInt("C2") <= 7 )
                    PlayerPrefs.SetInt("C2", 8);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C2M7Medal") < 1)
                {
                    PlayerPrefs.SetInt("C2M7Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C2M7Medal") < 2)
                {
                    PlayerPrefs.SetInt("C2M7Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C2M7Medal") < 3)
                {
                    PlayerPrefs.SetInt("C2M7Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 8)
            {
                // Mission 8's block raises only C2. C1 and D1 are never read or written in this
                // branch, whatever their values.
                if (PlayerPrefs.GetInt("C2") <= 8 )
                    PlayerPrefs.SetInt("C2", 9);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C2M8Medal") < 1)
                {
                    PlayerPrefs.SetInt("C2M8Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C2M8Medal") < 2)
                {
                    PlayerPrefs.SetInt("C2M8Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C2M8Medal") < 3)
                {
                    PlayerPrefs.SetInt("C2M8Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 9)
            {
                // Finishing mission 9 with C2 at 10 or 11 writes nothing here, because the guard
                // fails. Only the medal chain below can still change a key.
                if (PlayerPrefs.GetInt("C2") <= 9 )
                    PlayerPrefs.SetInt("C2", 10);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C2M9Medal") < 1)
                {
                    PlayerPrefs.SetInt("C2M9Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C2M9Medal") < 2)
                {
                    PlayerPrefs.SetInt("C2M9Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C2M9Medal") < 3)
                {
                    PlayerPrefs.SetInt("C2M9Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 10)
            {
                // Mission 10 closes this campaign at C2 = 11. MissionNum 11 or above in this mode
                // reaches no block and writes nothing.
                if (PlayerPrefs.GetInt("C2") <= 10 )
                    PlayerPrefs.SetInt("C2", 11);

                // Worked case for C2M10Medal: stored 2 and status 3. The tests for statuses 1 and
                // 2 fail, 2 < 3 passes, and gold is written and reported.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("C2M10Medal") < 1)
                {
                    PlayerPrefs.SetInt("C2M10Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("C2M10Medal") < 2)
                {
                    PlayerPrefs.SetInt("C2M10Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("C2M10Medal") < 3)
                {
                    PlayerPrefs.SetInt("C2M10Medal", 3);// Gold
                     Results.Medal = 3;
                }

            }

        }
        else if (DogFightMode)
        {


            // DogFightMode is tested only when both campaign flags are false. It uses the progress
            // key D1 with medal keys D1M1Medal to D1M60Medal, and its 60 blocks follow the same
            // rule, D1 = max(D1, MissionNum + 1).
            if(MissionNum == 1)
            {
                // As in the second campaign, mission 1 here needs no extra key. A fresh save reads
                // D1 as 0, 0 <= 1 holds, and D1 becomes 2.
                if (PlayerPrefs.GetInt("D1") <= 1)
                    PlayerPrefs.SetInt("D1", 2);

                // Medal keys in this mode have the prefix D1M, so they never share values with C1M
                // or C2M keys of the same mission number.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M1Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M1Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M1Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M1Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M1Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M1Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 2)
            {
                // D1 at 1 when mission 2 ends is raised to 3 in one write. D1 at 3 or more is left
                // unchanged.
                if (PlayerPrefs.GetInt("D1") <= 2)
                    PlayerPrefs.SetInt("D1", 3);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M2Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M2Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M2Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M2Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M2Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M2Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 3)
            {
                // MissionNum is compared block by block in ascending order, so mission 3 is
                // reached after two failed tests. The outcome does not depend on that order,
                // because each value matches at most one block.
                if (PlayerPrefs.GetInt("D1") <= 3)
                    PlayerPrefs.SetInt("D1", 4);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M3Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M3Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M3Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M3Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M3Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M3Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 4)
            {
                // Unlike the campaigns, one counter serves all 60 missions here. D1 runs from 0 on
                // a fresh save up to at most 61.
                if (PlayerPrefs.GetInt("D1") <= 4)
                    PlayerPrefs.SetInt("D1", 5);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M4Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M4Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M4Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M4Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M4Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M4Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 5)
            {

                // Worked case: D1 at 12 when mission 5 ends gives 12 <= 5 false. The unlock is
                // skipped, and only the D1M5Medal chain below can write.
                if (PlayerPrefs.GetInt("D1") <= 5)
                    PlayerPrefs.SetInt("D1", 6);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M5Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M5Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M5Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M5Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M5Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M5Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 6)
            {
                if (PlayerPrefs.GetInt("D1") <= 6)
                    PlayerPrefs.SetInt("D1", 7);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M6Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M6Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M6Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M6Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M6Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M6Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 7)
            {
                // Mission 7 raises D1 to 8 only if it is 7 or lower. A value of 8 or more, left by
                // any later mission, stays.
                if (PlayerPrefs.GetInt("D1") <= 7)
                    PlayerPrefs.SetInt("D1", 8);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M7Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M7Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M7Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M7Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M7Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M7Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 8)
            {
                if (PlayerPrefs.GetInt("D1") <= 8)
                    PlayerPrefs.SetInt("D1", 9);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M8Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M8Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M8Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M8Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M8Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M8Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 9)
            {
                // The guard reads D1 each time instead of keeping a copy, so two calls in a row
                // for mission 9 both see the first call's write of 10 and the second skips.
                if (PlayerPrefs.GetInt("D1") <= 9)
                    PlayerPrefs.SetInt("D1", 10);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M9Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M9Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M9Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M9Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M9Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M9Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 10)
            {
                if (PlayerPrefs.GetInt("D1") <= 10)
                    PlayerPrefs.SetInt("D1", 11);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M10Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M10Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M10Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M10Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M10Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M10Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 11)
            {

                // MissionNum values 11 to 60 exist only in this mode. With a campaign flag set,
                // the same numbers run past the campaign blocks and save nothing.
                if (PlayerPrefs.GetInt("D1") <= 11)
                    PlayerPrefs.SetInt("D1", 12);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M11Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M11Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M11Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M11Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M11Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M11Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 12)
            {

                // With D1 at 12, finishing mission 12 gives 12 <= 12 and writes 13.
                if (PlayerPrefs.GetInt("D1") <= 12)
                    PlayerPrefs.SetInt("D1", 13);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M12Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M12Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M12Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M12Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M12Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M12Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 13)
            {

                if (PlayerPrefs.GetInt("D1") <= 13)
                    PlayerPrefs.SetInt("D1", 14);

                // Status 2 on mission 13 with nothing stored passes 0 < 2. That saves silver
                // straight away without a bronze ever being recorded.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M13Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M13Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M13Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M13Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M13Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M13Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 14)
            {

                if (PlayerPrefs.GetInt("D1") <= 14)
                    PlayerPrefs.SetInt("D1", 15);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M14Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M14Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M14Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M14Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M14Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M14Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 15)
            {

                if (PlayerPrefs.GetInt("D1") <= 15)
                    PlayerPrefs.SetInt("D1", 16);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M15Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M15Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M15Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M15Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M15Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M15Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 16)
            {


                // Mission 16's threshold is 16 and its write is 17. Keeping these one apart is
                // what lets the next block's <= test see the player as on mission 17.
                if (PlayerPrefs.GetInt("D1") <= 16)
                    PlayerPrefs.SetInt("D1", 17);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M16Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M16Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M16Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M16Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M16Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M16Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 17)
            {

                if (PlayerPrefs.GetInt("D1") <= 17)
                    PlayerPrefs.SetInt("D1", 18);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M17Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M17Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M17Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M17Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M17Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M17Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 18)
            {

                if (PlayerPrefs.GetInt("D1") <= 18)
                    PlayerPrefs.SetInt("D1", 19);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M18Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M18Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M18Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M18Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M18Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M18Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 19)
            {

                if (PlayerPrefs.GetInt("D1") <= 19)
                    PlayerPrefs.SetInt("D1", 20);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M19Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M19Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M19Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M19Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M19Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M19Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 20)
            {

                if (PlayerPrefs.GetInt("D1") <= 20)
                    PlayerPrefs.SetInt("D1", 21);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M20Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M20Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M20Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M20Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M20Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M20Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 21)
            {

                // D1 at 5 when mission 21 ends becomes 22 at once. Every mission between 6 and 21
                // counts as passed in the progress value, while their medal keys stay 0.
                if (PlayerPrefs.GetInt("D1") <= 21)
                    PlayerPrefs.SetInt("D1", 22);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M21Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M21Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M21Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M21Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M21Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M21Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 22)
            {

                if (PlayerPrefs.GetInt("D1") <= 22)
                    PlayerPrefs.SetInt("D1", 23);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M22Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M22Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M22Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M22Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M22Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M22Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 23)
            {


                // Results.Medal gets a value in this block only through the chain below. The
                // unlock write never touches it, so progress alone reports no medal.
                if (PlayerPrefs.GetInt("D1") <= 23)
                    PlayerPrefs.SetInt("D1", 24);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M23Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M23Medal", 1);// Bronze
                     // A new bronze on mission 23 is reported as 1 only if D1M23Medal held 0. Any
                     // earlier medal makes this call report 0.
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M23Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M23Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M23Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M23Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 24)
            {

                if (PlayerPrefs.GetInt("D1") <= 24)
                    PlayerPrefs.SetInt("D1", 25);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M24Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M24Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M24Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M24Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M24Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M24Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 25)
            {

                if (PlayerPrefs.GetInt("D1") <= 25)
                    PlayerPrefs.SetInt("D1", 26);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M25Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M25Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M25Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M25Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M25Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M25Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 26)
            {

                // Mission 26 writes 27 only when D1 is 26 or lower. Higher values, from any later
                // dogfight, remain.
                if (PlayerPrefs.GetInt("D1") <= 26)
                    PlayerPrefs.SetInt("D1", 27);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M26Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M26Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M26Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M26Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M26Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M26Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 27)
            {

                if (PlayerPrefs.GetInt("D1") <= 27)
                    PlayerPrefs.SetInt("D1", 28);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M27Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M27Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M27Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M27Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M27Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M27Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 28)
            {

                if (PlayerPrefs.GetInt("D1") <= 28)
                    PlayerPrefs.SetInt("D1", 29);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M28Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M28Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M28Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M28Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M28Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M28Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 29)
            {

                if (PlayerPrefs.GetInt("D1") <= 29)
                    PlayerPrefs.SetInt("D1", 30);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M29Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M29Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M29Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M29Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M29Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M29Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 30)
            {

                if (PlayerPrefs.GetInt("D1") <= 30)
                    PlayerPrefs.SetInt("D1", 31);

                // Worked case for D1M30Medal: stored 3 and status 3 give 3 < 3 false. No write,
                // and Results.Medal stays 0 even though the finish was gold.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M30Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M30Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M30Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M30Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M30Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M30Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 31)
            {


                // Mission 31 begins the upper half of this mode's blocks. Its unlock reads and
                // writes the same single key D1 as missions 1 to 30.
                if (PlayerPrefs.GetInt("D1") <= 31)
                    PlayerPrefs.SetInt("D1", 32);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M31Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M31Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M31Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M31Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M31Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M31Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 32)
            {

                if (PlayerPrefs.GetInt("D1") <= 32)
                    PlayerPrefs.SetInt("D1", 33);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M32Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M32Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M32Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M32Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M32Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M32Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 33)
            {

                if (PlayerPrefs.GetInt("D1") <= 33)
                    PlayerPrefs.SetInt("D1", 34);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M33Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M33Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M33Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M33Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M33Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M33Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 34)
            {

                if (PlayerPrefs.GetInt("D1") <= 34)
                    PlayerPrefs.SetInt("D1", 35);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M34Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M34Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M34Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M34Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M34Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M34Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 35)
            {

                // If D1 reads 40 when mission 35 ends, the guard 40 <= 35 fails, so replaying an
                // older dogfight never lowers progress.
                if (PlayerPrefs.GetInt("D1") <= 35)
                    PlayerPrefs.SetInt("D1", 36);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M35Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M35Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M35Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M35Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M35Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M35Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 36)
            {

                if (PlayerPrefs.GetInt("D1") <= 36)
                    PlayerPrefs.SetInt("D1", 37);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M36Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M36Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M36Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M36Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M36Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M36Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 37)
            {

                if (PlayerPrefs.GetInt("D1") <= 37)
                    PlayerPrefs.SetInt("D1", 38);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M37Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M37Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M37Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M37Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M37Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M37Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 38)
            {

                if (PlayerPrefs.GetInt("D1") <= 38)
                    PlayerPrefs.SetInt("D1", 39);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M38Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M38Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M38Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M38Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M38Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M38Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 39)
            {

                if (PlayerPrefs.GetInt("D1") <= 39)
                    PlayerPrefs.SetInt("D1", 40);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M39Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M39Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M39Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M39Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M39Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M39Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 40)
            {

                // D1 at 40 when mission 40 ends moves to 41. At that point every block up to 40
                // would skip its unlock on a replay.
                if (PlayerPrefs.GetInt("D1") <= 40)
                    PlayerPrefs.SetInt("D1", 41);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M40Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M40Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M40Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M40Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M40Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M40Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 41)
            {

                if (PlayerPrefs.GetInt("D1") <= 41)
                    PlayerPrefs.SetInt("D1", 42);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M41Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M41Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M41Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M41Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M41Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M41Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 42)
            {

                if (PlayerPrefs.GetInt("D1") <= 42)
                    PlayerPrefs.SetInt("D1", 43);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M42Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M42Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M42Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M42Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M42Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M42Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 43)
            {

                if (PlayerPrefs.GetInt("D1") <= 43)
                    PlayerPrefs.SetInt("D1", 44);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M43Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M43Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M43Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M43Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M43Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M43Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 44)
            {

                if (PlayerPrefs.GetInt("D1") <= 44)
                    PlayerPrefs.SetInt("D1", 45);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M44Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M44Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M44Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M44Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M44Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M44Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 45)
            {

                // Reaching this block needs MissionNum exactly 45. Decimal or out-of-range values
                // cannot occur for an int, and anything not in 1 to 60 falls through all blocks.
                if (PlayerPrefs.GetInt("D1") <= 45)
                    PlayerPrefs.SetInt("D1", 46);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M45Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M45Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M45Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M45Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M45Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M45Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 46)
            {

                if (PlayerPrefs.GetInt("D1") <= 46)
                    PlayerPrefs.SetInt("D1", 47);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M46Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M46Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M46Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M46Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M46Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M46Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 47)
            {

                if (PlayerPrefs.GetInt("D1") <= 47)
                    PlayerPrefs.SetInt("D1", 48);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M47Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M47Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M47Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M47Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M47Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M47Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 48)
            {

                if (PlayerPrefs.GetInt("D1") <= 48)
                    PlayerPrefs.SetInt("D1", 49);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M48Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M48Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M48Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M48Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M48Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M48Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 49)
            {

                if (PlayerPrefs.GetInt("D1") <= 49)
                    PlayerPrefs.SetInt("D1", 50);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M49Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M49Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M49Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M49Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M49Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M49Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 50)
            {

                // Finishing mission 50 writes 51 only when D1 is at most 50. Values up to 61 from
                // later missions are kept.
                if (PlayerPrefs.GetInt("D1") <= 50)
                    PlayerPrefs.SetInt("D1", 51);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M50Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M50Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M50Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M50Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M50Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M50Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 51)
            {

                if (PlayerPrefs.GetInt("D1") <= 51)
                    PlayerPrefs.SetInt("D1", 52);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M51Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M51Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M51Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M51Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M51Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M51Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 52)
            {

                if (PlayerPrefs.GetInt("D1") <= 52)
                    PlayerPrefs.SetInt("D1", 53);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M52Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M52Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M52Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M52Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M52Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M52Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 53)
            {

                if (PlayerPrefs.GetInt("D1") <= 53)
                    PlayerPrefs.SetInt("D1", 54);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M53Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M53Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M53Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M53Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M53Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M53Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 54)
            {

                if (PlayerPrefs.GetInt("D1") <= 54)
                    PlayerPrefs.SetInt("D1", 55);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M54Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M54Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M54Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M54Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M54Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M54Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 55)
            {

                // With D1 at 2, finishing mission 55 writes 56 directly, as the single comparison
                // here does not look at any other mission's state.
                if (PlayerPrefs.GetInt("D1") <= 55)
                    PlayerPrefs.SetInt("D1", 56);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M55Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M55Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M55Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M55Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M55Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M55Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 56)
            {

                if (PlayerPrefs.GetInt("D1") <= 56)
                    PlayerPrefs.SetInt("D1", 57);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M56Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M56Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M56Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M56Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M56Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M56Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 57)
            {

                if (PlayerPrefs.GetInt("D1") <= 57)
                    PlayerPrefs.SetInt("D1", 58);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M57Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M57Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M57Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M57Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M57Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M57Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 58)
            {

                if (PlayerPrefs.GetInt("D1") <= 58)
                    PlayerPrefs.SetInt("D1", 59);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M58Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M58Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M58Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M58Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M58Medal") < 3)
                {
                    // Silver stored and status 3 give 2 < 3, so D1M58Medal becomes 3 and the
                    // result reported is 3, not the difference between the two.
                    PlayerPrefs.SetInt("D1M58Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 59)
            {

                if (PlayerPrefs.GetInt("D1") <= 59)
                    PlayerPrefs.SetInt("D1", 60);

                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M59Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M59Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M59Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M59Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M59Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M59Medal", 3);//Gold
                     Results.Medal = 3;
                }

            }
            else if (MissionNum == 60)
            {

                // This is the last block in the mode. Mission 60 raises D1 to 61, the highest
                // progress value any block writes. MissionNum 61 or above reaches no block.
                if (PlayerPrefs.GetInt("D1") <= 60)
                    PlayerPrefs.SetInt("D1", 61);

                // The same chain as every other block applies to D1M60Medal. Only a status from 1
                // to 3 above the stored value is saved.
                if (MissionCStatus == 1 && PlayerPrefs.GetInt("D1M60Medal") < 1)
                {
                    PlayerPrefs.SetInt("D1M60Medal", 1);// Bronze
                     Results.Medal = 1;
                }

                else if (MissionCStatus == 2 && PlayerPrefs.GetInt("D1M60Medal") < 2)
                {
                    PlayerPrefs.SetInt("D1M60Medal", 2);// Silver
                     Results.Medal = 2;
                }

                else if (MissionCStatus == 3 && PlayerPrefs.GetInt("D1M60Medal") < 3)
                {
                    PlayerPrefs.SetInt("D1M60Medal", 3);//Gold
                     // After this, the method ends with no further writes. Whatever Results.Medal
                     // holds now, 0 or the medal just saved, is the value the caller reads.
                     Results.Medal = 3;
                }

            }



        }




   }


}
