/*
 * Finds trios of same-coloured closed blocks in blockGrid, recolours the lower rows, clears NPCs,
 * and turns level condition codes into spawned objects, chiefly through addCondition. Flying
 * voodies, bubbles and curtains each follow one pattern: a counter of how many are still to be
 * placed, a prefab loaded from Resources on first use, and a list of spawned Transforms that
 * records the grid cell each one sits on. Each add method lowers its counter by one. The random
 * and row placers loop on that counter, so it must be set before they run. Later lookups and
 * removals find an object by scanning its list for a matching ren and col.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using DG.Tweening;

public partial class TowerControll : MonoBehaviour
{

    /// <summary>
    /// Looks for three same-coloured, non-open blocks near (r, c), leaning left, and returns them
    /// as [anchor, second, third], or null. It tries two anchors in turn: first the block at (r,
    /// c), then the block below it. Within each anchor the patterns are tested in a fixed order and
    /// the first full match is returned, so reordering the if blocks changes which trio a caller
    /// gets.
    /// </summary>
    public GameObject[] minimunBlockCombinationLeft(int r, int c, bool justJump)
    {
        // All three slots are filled only when a pattern matches; a partly filled array is never
        // returned, because the method ends with null.
        GameObject[] result = new GameObject[3];
        // The cell itself is an anchor only when it is closed, not static, and justJump is false;
        // when justJump is true the search starts at the block below.
        if (!blockGrid[r, c].GetComponent<Block>().open && !justJump && !blockGrid[r, c].GetComponent<Block>().staticBlock)
        {
            // Slot 0 is set before any pattern is known to match. If none does, the second anchor
            // overwrites it or the method returns null.
            result[0] = blockGrid[r, c];
            
            // Left neighbour plus the block above that neighbour. Every pattern for this anchor
            // also needs the block above (r, c) to be closed. This one also needs r < ren - 2, so
            // with ren = 10 it can match only on rows 0 to 7.
            if (!blockGrid[r, leftBlock(c)].GetComponent<Block>().open && !blockGrid[upBlock(r), leftBlock(c)].GetComponent<Block>().open
                    && r < ren - 2 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[r, leftBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[upBlock(r), leftBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[r, leftBlock(c)];
                result[2] = blockGrid[upBlock(r), leftBlock(c)];
                return result;
            }
            // Two blocks to the left in the same row. This is the one pattern for this anchor with
            // no row-number condition.
            if (!blockGrid[r, leftBlock(c)].GetComponent<Block>().open && !blockGrid[r, leftBlock(leftBlock(c))].GetComponent<Block>().open
                    && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[r, leftBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[r, leftBlock(leftBlock(c))].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[r, leftBlock(c)];
                result[2] = blockGrid[r, leftBlock(leftBlock(c))];
                return result;
            }
            // Left neighbour plus the block below it; needs r > 0.
            if (!blockGrid[r, leftBlock(c)].GetComponent<Block>().open && !blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().open
                    && r > 0 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[r, leftBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[r, leftBlock(c)];
                result[2] = blockGrid[downBlock(r), leftBlock(c)];
                return result;
            }
            // The block below plus the left neighbour, forming an L around (r, c).
            if (!blockGrid[downBlock(r), c].GetComponent<Block>().open && !blockGrid[r, leftBlock(c)].GetComponent<Block>().open
                    && r > 0 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[downBlock(r), c].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[r, leftBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), c];
                result[2] = blockGrid[r, leftBlock(c)];
                return result;
            }
            // The block below plus the block below-left.
            if (!blockGrid[downBlock(r), c].GetComponent<Block>().open && !blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().open
                    && r > 0 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[downBlock(r), c].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), c];
                result[2] = blockGrid[downBlock(r), leftBlock(c)];
                return result;
            }
            // A vertical line of the cell and the two blocks beneath it; needs r > 1, so a call
            // with r = 1 never matches here.
            if (!blockGrid[downBlock(r), c].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().open
                    && r > 1 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[downBlock(r), c].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), c];
                result[2] = blockGrid[downBlock(downBlock(r)), c];
                return result;
            }
        }



        // Second anchor: the block below (r, c). It must be closed and not static, and justJump
        // has no effect on it. All colour tests that follow compare against this block's colour,
        // not the colour of (r, c).
        if (!blockGrid[downBlock(r), c].GetComponent<Block>().open && !blockGrid[downBlock(r), c].GetComponent<Block>().staticBlock)
        {
            result[0] = blockGrid[downBlock(r), c];
            // Only this first pattern for the lower anchor still needs the block above (r, c) to
            // be closed; the later ones check nothing above the anchor.
            if (!blockGrid[r, leftBlock(c)].GetComponent<Block>().open && !blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().open
                        && r > 0 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                        && blockGrid[r, leftBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                        && blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[r, leftBlock(c)];
                result[2] = blockGrid[downBlock(r), leftBlock(c)];
                return result;
            }
            // Two blocks to the left along the anchor's own row; needs r > 0.
            if (!blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().open && !blockGrid[downBlock(r), leftBlock(leftBlock(c))].GetComponent<Block>().open
                   && r > 0
                   && blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                   && blockGrid[downBlock(r), leftBlock(leftBlock(c))].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), leftBlock(c)];
                result[2] = blockGrid[downBlock(r), leftBlock(leftBlock(c))];
                return result;
            }
            // The anchor's left neighbour and the block beneath that neighbour; needs r > 1.
            if (!blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(r)), leftBlock(c)].GetComponent<Block>().open
                    && r > 1
                    && blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                    && blockGrid[downBlock(downBlock(r)), leftBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), leftBlock(c)];
                result[2] = blockGrid[downBlock(downBlock(r)), leftBlock(c)];
                return result;
            }
            // The anchor's left neighbour plus the block directly beneath the anchor.
            if (!blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().open
                   && r > 1
                   && blockGrid[downBlock(r), leftBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                   && blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), leftBlock(c)];
                result[2] = blockGrid[downBlock(downBlock(r)), c];
                return result;
            }
            // Two rows below r, the block in column c together with its right-hand neighbour.
            if (!blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(r)), rightBlock(c)].GetComponent<Block>().open
                   && r > 1
                   && blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                   && blockGrid[downBlock(downBlock(r)), rightBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(downBlock(r)), c];
                result[2] = blockGrid[downBlock(downBlock(r)), rightBlock(c)];
                return result;
            }

            // Two rows below r, the block in column c together with its left-hand neighbour.
            if (!blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(r)), leftBlock(c)].GetComponent<Block>().open
                   && r > 1
                   && blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                   && blockGrid[downBlock(downBlock(r)), leftBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(downBlock(r)), c];
                result[2] = blockGrid[downBlock(downBlock(r)), leftBlock(c)];
                return result;
            }
            // The two blocks straight beneath the anchor, reaching three rows below r; needs r >
            // 2, so r = 2 never matches here.
            if (!blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(downBlock(r))), c].GetComponent<Block>().open
                   && r > 2
                   && blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                   && blockGrid[downBlock(downBlock(downBlock(r))), c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(downBlock(r)), c];
                result[2] = blockGrid[downBlock(downBlock(downBlock(r))), c];
                return result;
            }
        }
        // Reached when neither anchor qualifies or no pattern matched for either one.
        return null;

    }

    /// <summary>
    /// Mirror of minimunBlockCombinationLeft, with rightBlock in place of leftBlock in most
    /// patterns. It uses the same two anchors, the same row-number checks and the same rule that
    /// the first match wins, so the two methods should be changed together.
    /// </summary>
    public GameObject[] minimunBlockCombinationRight(int r, int c, bool justJump)
    {
        GameObject[] result = new GameObject[3];
        // The same anchor rule as the left search: closed, not static, and justJump false.
        if (!blockGrid[r, c].GetComponent<Block>().open && !justJump && !blockGrid[r, c].GetComponent<Block>().staticBlock)
        {
            result[0] = blockGrid[r, c];

            // Right neighbour plus the block above it; like its left twin it needs r < ren - 2.
            if (!blockGrid[r, rightBlock(c)].GetComponent<Block>().open && !blockGrid[upBlock(r), rightBlock(c)].GetComponent<Block>().open
                    && r < ren - 2 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[r, rightBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[upBlock(r), rightBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[r, rightBlock(c)];
                result[2] = blockGrid[upBlock(r), rightBlock(c)];
                return result;
            }
            // Two blocks to the right in the same row, with no row-number condition.
            if (!blockGrid[r, rightBlock(c)].GetComponent<Block>().open && !blockGrid[r, rightBlock(rightBlock(c))].GetComponent<Block>().open
                    && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[r, rightBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[r, rightBlock(rightBlock(c))].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[r, rightBlock(c)];
                result[2] = blockGrid[r, rightBlock(rightBlock(c))];
                return result;
            }
            if (!blockGrid[r, rightBlock(c)].GetComponent<Block>().open && !blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().open
                    && r > 0 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[r, rightBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[r, rightBlock(c)];
                result[2] = blockGrid[downBlock(r), rightBlock(c)];
                return result;
            }
            if (!blockGrid[downBlock(r), c].GetComponent<Block>().open && !blockGrid[r, rightBlock(c)].GetComponent<Block>().open
                    && r > 0 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[downBlock(r), c].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[r, rightBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), c];
                result[2] = blockGrid[r, rightBlock(c)];
                return result;
            }
            if (!blockGrid[downBlock(r), c].GetComponent<Block>().open && !blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().open
                    && r > 0 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[downBlock(r), c].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), c];
                result[2] = blockGrid[downBlock(r), rightBlock(c)];
                return result;
            }
            // A vertical line through the cell and the two blocks beneath it, shared in shape with
            // the left search.
            if (!blockGrid[downBlock(r), c].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().open
                    && r > 1 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                    && blockGrid[downBlock(r), c].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color
                    && blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().color == blockGrid[r, c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), c];
                result[2] = blockGrid[downBlock(downBlock(r)), c];
                return result;
            }
        }



        // The lower anchor; its colour is the reference for every test below.
        if (!blockGrid[downBlock(r), c].GetComponent<Block>().open && !blockGrid[downBlock(r), c].GetComponent<Block>().staticBlock)
        {
            result[0] = blockGrid[downBlock(r), c];
            if (!blockGrid[r, rightBlock(c)].GetComponent<Block>().open && !blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().open
                        && r > 0 && !blockGrid[upBlock(r), c].GetComponent<Block>().open
                        && blockGrid[r, rightBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                        && blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[r, rightBlock(c)];
                result[2] = blockGrid[downBlock(r), rightBlock(c)];
                return result;
            }
            // Two blocks to the right along the anchor's row; needs r > 0.
            if (!blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().open && !blockGrid[downBlock(r), rightBlock(rightBlock(c))].GetComponent<Block>().open
                   && r > 0
                   && blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                   && blockGrid[downBlock(r), rightBlock(rightBlock(c))].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), rightBlock(c)];
                result[2] = blockGrid[downBlock(r), rightBlock(rightBlock(c))];
                return result;
            }
            if (!blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(r)), rightBlock(c)].GetComponent<Block>().open
                    && r > 1
                    && blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                    && blockGrid[downBlock(downBlock(r)), rightBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), rightBlock(c)];
                result[2] = blockGrid[downBlock(downBlock(r)), rightBlock(c)];
                return result;
            }
            if (!blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().open
                   && r > 1
                   && blockGrid[downBlock(r), rightBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                   && blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(r), rightBlock(c)];
                result[2] = blockGrid[downBlock(downBlock(r)), c];
                return result;
            }
            // Two rows below r, column c with its left-hand neighbour; this is the one pattern
            // here that uses leftBlock.
            if (!blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(r)), leftBlock(c)].GetComponent<Block>().open
                   && r > 1
                   && blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                   && blockGrid[downBlock(downBlock(r)), leftBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(downBlock(r)), c];
                result[2] = blockGrid[downBlock(downBlock(r)), leftBlock(c)];
                return result;
            }

            if (!blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(r)), rightBlock(c)].GetComponent<Block>().open
                   && r > 1
                   && blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                   && blockGrid[downBlock(downBlock(r)), rightBlock(c)].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(downBlock(r)), c];
                result[2] = blockGrid[downBlock(downBlock(r)), rightBlock(c)];
                return result;
            }
            // Three rows below r reached through two stacked blocks; needs r > 2.
            if (!blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().open && !blockGrid[downBlock(downBlock(downBlock(r))), c].GetComponent<Block>().open
                   && r > 2
                   && blockGrid[downBlock(downBlock(r)), c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color
                   && blockGrid[downBlock(downBlock(downBlock(r))), c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                result[1] = blockGrid[downBlock(downBlock(r)), c];
                result[2] = blockGrid[downBlock(downBlock(downBlock(r))), c];
                return result;
            }
        }
        // Null when no trio was found from either anchor.
        return null;

    }

    /// <summary>
    /// Calls changeMaterial on every closed, non-static block in rows 0 to ren - 3. Open and static
    /// blocks keep their material.
    /// </summary>
    private void reconfigureTower()
    {
        // The loop stops before the last two row indices. With ren = 10 it visits rows 0 to 7.
        for (int i_ren = 0; i_ren < ren - 2; i_ren++)   //LAS 2 ULTIMAS FILAS SIEMPRE ESTAN BAJAS (O2 NO)
        {
            // The swap sound plays once per row visited, for example 8 times when ren = 10. All of
            // them start in the same frame because nothing waits between rows.
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swapSound, GameControll.instance.soundControll.transform.position);
            for (int i_col = 0; i_col < col; i_col++)
            {
                if (!blockGrid[i_ren, i_col].GetComponent<Block>().open && !blockGrid[i_ren, i_col].GetComponent<Block>().staticBlock)
                {
                    blockGrid[i_ren, i_col].GetComponent<Block>().changeMaterial();
                    
                }
            }
        }
    }

    /// <summary>
    /// Calls killNPC on each non-null entry of NpcChars. Null slots are skipped, and the array
    /// entries themselves are left in place.
    /// </summary>
    private void killRemainingNPCs()
    {
        for (int npcCounter = 0; npcCounter < NpcChars.Length; npcCounter++)
        {
            if (NpcChars[npcCounter] != null)
            {
                NpcChars[npcCounter].GetComponent<NPC>().killNPC();
            }
        }
    }


    private void setConditions()
    {

    }

    /// <summary>
    /// Turns a level code pair (cond, color) into a spawned condition at block (ro, co). The checks
    /// run in a fixed order and the first match returns, so order decides ties. For example, cond 4
    /// with color 9 reaches the ice check before the jail check and becomes ice.
    /// </summary>
    public void addCondition(int cond, int color, int ro, int co)
    {
        // The block's scale is reset on every call, even when no code matches and nothing is
        // spawned.
        blockGrid[ro, co].GetComponent<Block>().resetScale();
        if (cond == 1)  // BUBBLE
        {
            addBubble(ro, co);
            return;
        }

        if (cond == 56)  // CURTAIN
        {
            addCurtain(ro, co);
            return;
        }
        

        if (cond == 8)      //BALLOON BLOCK
        {
            addBall(ro, co, color);
            return;
        }
        if (cond == 52)      //CLAM
        {
            addClam(ro, co, color);
            return;
        }

        if (cond == 2)      //LEGO BLOCK
        {
            addLego(ro, co, color);
            return;
        }
        if (cond == 51)      //MOLE
        {
            addMole(ro, co, color);
            return;
        }

        if (cond == 3)      //LEGO COLOR BLOCK
        {
            addColorLego(ro, co, color);
            return;
        }

        // Ice and jelly are chosen by color, not cond. For example, cond 53 with color 53 becomes
        // jelly, because this check comes before the target check on cond 53.
        if (color == 9)     //ICE BLOCK
        {
            addIce(ro, co, false);
            return;
        }
        if (color == 53)     //JELLY BLOCK
        {
            addJelly(ro, co, false);
            return;
        }

        // From here on, any color of 9 or 53 has already been taken by the ice or jelly branches
        // above.
        if (cond == 4)  //PRISION BLOCK
        {
            addJail(ro, co, color);
            return;
        }

        if (cond == 6)  //PRISIONER
        {
            addPrisoner(ro, co);
            return;
        }

        if (cond == 55)  //UFO
        {
            addUfo(ro, co);
            return;
        }

        if (cond == 7)  //MONEY BOX
        {
            addMoneyBox(ro, co, color);
            return;
        }


        // Code 9 spawns something only with color 1 or 2. Any other color, apart from 9 and 53
        // caught earlier, adds nothing.
        if (cond == 9 && color == 1)  //ICE GENERATOR
        {
            addIceGenerator(ro, co);
            return;
        }

        if (cond == 9 && color == 2)  //BLOCK GENERATOR
        {
            addFallingBlock(ro, co);
            return;
        }

        if (cond == 11)  //BOMB BLOCK
        {
            addBbomb(ro, co, color);
            return;
        }
        if (cond == 12)  //BCHAMELEON BLOCK
        {
            addBchameleon(ro, co, color);
            return;
        }

        if (cond == 13)  //RANDOM BLOCK
        {
            addRandBlock(ro, co, color);
            return;
        }
        if (cond == 14)  //RANDOM GIFT
        {
            addRandObject(ro, co, color);
            return;
        }

        if (cond == 15)  //TOASTER
        {
            addToaster(ro, co);
            return;
        }


        if (cond == 16)  //POOL COLOR
        {
            addPoolColor(ro, co, color);
            return;
        }
        if (cond == 17)  //POOL 8
        {
            addPool8(ro, co);
            return;
        }

        if (cond == 18)  //VOODIE JAIL
        {
            addVoodieJail(ro, co, color);
            return;
        }
        if (cond == 20)  //SEWING MACHINE
        {
            addSewingMachine(ro, co);
            return;
        }
        if (cond == 21)  //SAND CLOCK
        {
            addSandClock(ro, co);
            return;
        }
        if (cond == 22)  //SEQUENCER ALGORITHM
        {
            addSecuencer(ro, co, color);
            return;
        }
        if (cond == 31)  //SEQUENCER STATIC ALGORITHM
        {
            addRandomSecuencer(ro, co, color);
            return;
        }
        if (cond == 23)  //MAGNET BLOCK
        {
            addMagnet(ro, co);
            return;
        }

        if (cond == 24)  //RAINBOW PAINT
        {
            addMatcher(ro, co, color);
            return;
        }

        if (cond == 53)  //TARGET
        {
            addTarget(ro, co, color);
            return;
        }
        if (cond == 57)  //HONEY COMB
        {
            addHoneyComb(ro, co, color);
            return;
        }

        if (cond == 58)  //LITHT SERIE
        {
            addLightSerie(ro, co, color);
            return;
        }

        if (cond == 25)  //BALLON RED FLY
        {
            addBallon(ro, co, false, true);
            return;
        }

        // Codes 26 and 46 call the same method and differ only in the boolean passed. Codes 28 and
        // 48 below follow the same pairing.
        if (cond == 26)  //LASER MANUAL
        {
            addLaserManual(ro, co, true);
            return;
        }
        if (cond == 46)  //LASER MANUAL
        {
            addLaserManual(ro, co, false);
            return;
        }

        if (cond == 27)  //BALLON GENERATOR FLY
        {
            addBallonGenerator(ro, co);
            return;
        }
        if (cond == 28)  //LASER AUTO
        {
            addLaserAuto(ro, co, color, true);
            return;
        }
        if (cond == 48)  //LASER AUTO
        {
            addLaserAuto(ro, co, color, false);
            return;
        }

        if (cond == 29)  //BALLON YELLOW UP
        {
            addVoodieBallon(ro, co, false, true);
            return;
        }

        if (cond == 30)  //JUMPER BLOCK
        {
            addVoodieBallonGenerator(ro, co);
            return;
        }

        if (cond == 32)  //CAPSULE FOR RANDOM BLOCK
        {
            addRandBObject(ro, co, color);
            return;
        }


        if (cond == 33)  //FLYING VOODIE BLOCK
        {
            addFlyingVoodie(ro, co);
            return;
        }

        // While GameControll.instance.winSecuenceFire is true, power-up codes 34 to 36 skip their
        // branch. No later code matches, so only the scale reset takes effect.
        if (cond == 34 && !GameControll.instance.winSecuenceFire)  //POWER UP 1
        {
            addPup1(ro, co, false);
            return;
        }

        if (cond == 35 && !GameControll.instance.winSecuenceFire)  //POWER UP 2
        {
            addPup2(ro, co, false);
            return;
        }

        if (cond == 36 && !GameControll.instance.winSecuenceFire)  //POWER UP 3
        {
            addPup3(ro, co, false);
            return;
        }
        if (cond == 37)  //REWARD
        {
            addReward(ro, co, color);
            return;
        }
        if (cond == 38)  //Secret
        {
            addBlockGenerator(ro, co, color);
            return;
        }

    }

    /// <summary>
    /// Places flying voodies on random cells until flyingVoodieCounter reaches zero. A pick is
    /// rejected and redrawn when the loop over existing fliers flags it.
    /// </summary>
    private void addFlyingVoodieRandom()
    {


        while (flyingVoodieCounter>0)
        {
            bool b = false;
            // A float is drawn and cut to an integer for each index. The row range ends at ren - 1
            // rather than ren, so the highest row index is left out of the range.
            int c_auxR = (int)UnityEngine.Random.Range(0f, (float)col);
            int r_auxR = (int)UnityEngine.Random.Range(0f, (float)(ren-1));

            foreach (Transform flyingVoodie in flyingVoodieList)
            {
                // Flags the pick when an existing flier already has that column and row, or when
                // the picked block is static.
                if (flyingVoodie.GetComponent<FliyingNPC>().col == c_auxR && flyingVoodie.GetComponent<FliyingNPC>().ren == r_auxR || blockGrid[r_auxR, c_auxR].GetComponent<Block>().staticBlock)
                {
                    b = true;
                }
            }
            if (!b)
            {
                // addFlyingVoodie lowers flyingVoodieCounter, which is the only thing that moves
                // this loop toward its end.
                addFlyingVoodie(r_auxR, c_auxR);
            }


        }
    }

    /// <summary>
    /// Spawns one flying voodie on block (ro, co) and registers it in flyingVoodieList. The prefab
    /// is loaded from Resources on the first call and kept in flyingVoodiePrefab after that.
    /// </summary>
    public void addFlyingVoodie(int ro, int co)
    {
        if (flyingVoodiePrefab == null)
        {
            flyingVoodiePrefab = Resources.Load("Conditions/FliyingNPCVoodie03", typeof(Transform)) as Transform;
        }

        // The counter goes down on every call, including direct placements through addCondition
        // code 33. Those placements therefore use up part of the count the random placer works
        // from.
        flyingVoodieCounter--;
        // The flier takes the pose of the block's own transform, whereas bubbles and curtains use
        // the block's blockMesh.
        Transform FlyingVoodieBlock = Instantiate(flyingVoodiePrefab, blockGrid[ro, co].transform.position, blockGrid[ro, co].transform.rotation);
        // These grid coordinates are what flyingVoodieIn and the random placer compare against to
        // find occupied cells.
        FlyingVoodieBlock.GetComponent<FliyingNPC>().ren = ro;
        FlyingVoodieBlock.GetComponent<FliyingNPC>().col = co;
        FlyingVoodieBlock.GetComponent<FliyingNPC>().flyingVoodieSpawnRate = flyingVoodieSpawnRate;
        flyingVoodieList.Add(FlyingVoodieBlock);
    }

    /// <summary>
    /// Tells every flier still alive to pick a new block. The null check skips list entries whose
    /// objects have been destroyed but not removed.
    /// </summary>
    public void flyingVoodiesFly()
    {
        foreach (Transform flyingVoodie in flyingVoodieList)
        {
            if ((flyingVoodie != null))
            {
                flyingVoodie.GetComponent<FliyingNPC>().flyToRandBlock();
            }
        }
    }

    /// <summary>
    /// Returns true when a flier other than actualFlyingVoodie sits on (aux_ren, aux_col).
    /// Excluding the caller stops a flier from counting itself as an obstacle on its own cell.
    /// </summary>
    public bool flyingVoodieIn(int aux_ren, int aux_col, Transform actualFlyingVoodie)
    {
        foreach (Transform flyingVoodieAux in flyingVoodieList)
        {
            if (flyingVoodieAux != null && flyingVoodieAux != actualFlyingVoodie && flyingVoodieAux.GetComponent<FliyingNPC>().ren == aux_ren
                && flyingVoodieAux.GetComponent<FliyingNPC>().col == aux_col)

            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only drops the list entry; the flier object itself is not destroyed here.
    /// </summary>
    public void removeFlyingVoodie(Transform actualFlyingVoodie)
    {
        flyingVoodieList.Remove(actualFlyingVoodie);
    }


    /// <summary>
    /// Same random placement as the flying voodies, but for bubbles, checked against bubbleList.
    /// Each accepted pick lowers bubbleCounter through addBubble.
    /// </summary>
    private void addBubblesRandom()
    {
        while (bubbleCounter>0)
        {
            bool b = false;
            int c_auxR = (int)UnityEngine.Random.Range(0f, (float)col);
            int r_auxR = (int)UnityEngine.Random.Range(0f, (float)(ren - 1));

            foreach (Transform capsula in bubbleList)
            {
                if (capsula.GetComponent<WinCondition>().col == c_auxR && capsula.GetComponent<WinCondition>().ren == r_auxR  || blockGrid[r_auxR, c_auxR].GetComponent<Block>().staticBlock)
                {
                    b = true;
                }
            }
            if (!b)
            {
                addBubble(r_auxR, c_auxR);
            }


        }
    }

    /// <summary>
    /// Lays bubbles out in rows starting at row 5, filling each row from column 0.
    /// </summary>
    private void addBubblesRow()
    {
        // The count is copied first because addBubble lowers bubbleCounter inside the loop.
        // Comparing against the live field would stop early: starting from 6, the loop would end
        // after 3 bubbles.
        int total = bubbleCounter;
        for (int counter = 0; counter < total; counter++)
        {
            int c_aux = counter % col;
            // counter / col is already integer division, so Floor does not change it. With col = 4
            // and total = 6, counters 0 to 3 land on row 5, columns 0 to 3, and counters 4 and 5
            // land on row 6, columns 0 and 1.
            int r_aux = (int)System.Math.Floor((double)(counter / col)) + 5;
            addBubble(r_aux, c_aux);
        }
    }


    /// <summary>
    /// Spawns one bubble on block (ro, co), placed at the block's blockMesh, and records its cell
    /// on WinCondition so later lookups can find it.
    /// </summary>
    public void addBubble(int ro, int co)
    {

        if (bubblePrefab == null)
        {
            bubblePrefab = Resources.Load("Conditions/Bubble", typeof(Transform)) as Transform;
        }

        // Lowered on every call, whether the call comes from a placer or from addCondition code 1.
        bubbleCounter--;
        Transform baloon = Instantiate(bubblePrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        baloon.GetComponent<WinCondition>().ren = ro;
        baloon.GetComponent<WinCondition>().col = co;
        bubbleList.Add(baloon);
    }


    /// <summary>
    /// Removes the bubble on (r, c), if there is one. The scan does not stop at a match, so when
    /// two entries share a cell the last one in list order is chosen.
    /// </summary>
    private void destroyBubble(int r, int c)
    {
        if (bubbleList != null && bubbleList.Count > 0)
        {
            Transform baloon = null;
            foreach (Transform capsula in bubbleList)
            {
                if (capsula.GetComponent<WinCondition>().col == c && capsula.GetComponent<WinCondition>().ren == r )
                {
                    baloon = capsula;
                }
            }
            if (baloon != null)
            {
                // The entry leaves the list before destroyCondition runs, so lookups made
                // afterwards no longer see it.
                bubbleList.Remove(baloon);
                // destroyCondition receives the position of the block's jumpPoint. A particle is
                // then spawned on the block to show the change.
                baloon.GetComponent<WinCondition>().destroyCondition(blockGrid[r, c].GetComponent<Block>().jumpPoint.position);
                blockGrid[r, c].GetComponent<Block>().spawnUpdateConditionParticle();
            }
        }
    }

    /// <summary>
    /// Returns the first bubble in list order on (r, c), or null when the list is null, empty or
    /// has no match.
    /// </summary>
    public Transform getBubble(int r, int c)
    {
        if (bubbleList != null && bubbleList.Count > 0)
        {
            foreach (Transform capsula in bubbleList)
            {
                if (capsula.GetComponent<WinCondition>().col == c && capsula.GetComponent<WinCondition>().ren == r)
                {
                    return capsula;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Sets a fixed, non-uniform scale on the bubble at (r, c) in a single step. Nothing happens
    /// when no bubble is on that cell.
    /// </summary>
    public void scaleBubbleTutorial(int r, int c)
    {
        if (bubbleList != null && bubbleList.Count > 0)
        {
            Transform baloon = null;
            foreach (Transform capsula in bubbleList)
            {
                if (capsula.GetComponent<WinCondition>().col == c && capsula.GetComponent<WinCondition>().ren == r)
                {
                    baloon = capsula;
                }
            }
            if (baloon != null)
            {
                baloon.localScale = new Vector3(1.2f, 1.7f, 1.4f);
            }
        }
    }



    /// <summary>
    /// Random curtain placement that works like addBubblesRandom, using curtainList and
    /// curtainCounter.
    /// </summary>
    private void addCurtainsRandom()
    {
        while (curtainCounter > 0)
        {
            bool b = false;
            int c_auxR = (int)UnityEngine.Random.Range(0f, (float)col);
            int r_auxR = (int)UnityEngine.Random.Range(0f, (float)(ren - 1));

            foreach (Transform capsula in curtainList)
            {
                if (capsula.GetComponent<WinCondition>().col == c_auxR && capsula.GetComponent<WinCondition>().ren == r_auxR || blockGrid[r_auxR, c_auxR].GetComponent<Block>().staticBlock)
                {
                    b = true;
                }
            }
            if (!b)
            {
                addCurtain(r_auxR, c_auxR);
            }


        }
    }

    /// <summary>
    /// Row layout for curtains that works like addBubblesRow, starting at row 5. The count is
    /// copied first because addCurtain lowers curtainCounter during the loop.
    /// </summary>
    private void addCurtainsRow()
    {
        int total = curtainCounter;
        for (int counter = 0; counter < total; counter++)
        {
            int c_aux = counter % col;
            int r_aux = (int)System.Math.Floor((double)(counter / col)) + 5;
            addCurtain(r_aux, c_aux);
        }
    }


    /// <summary>
    /// Spawns one curtain at the blockMesh of block (ro, co), records its cell on WinCondition and
    /// lowers curtainCounter. The prefab is loaded from Resources on first use.
    /// </summary>
    public void addCurtain(int ro, int co)
    {

        if (curtainPrefab == null)
        {
            curtainPrefab = Resources.Load("Conditions/Curtain", typeof(Transform)) as Transform;
        }

        curtainCounter--;
        Transform mask = Instantiate(curtainPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        mask.GetComponent<WinCondition>().ren = ro;
        mask.GetComponent<WinCondition>().col = co;
        curtainList.Add(mask);
    }


    /// <summary>
    /// Removes the curtain on (r, c). As with bubbles, the last match in list order is chosen, and
    /// it leaves the list before destroyCondition receives the block's jumpPoint position.
    /// </summary>
    private void destroyCurtain(int r, int c)
    {
        if (curtainList != null && curtainList.Count > 0)
        {
            Transform mask = null;
            foreach (Transform capsula in curtainList)
            {
                if (capsula.GetComponent<WinCondition>().col == c && capsula.GetComponent<WinCondition>().ren == r)
                {
                    mask = capsula;
                }
            }
            if (mask != null)
            {
                curtainList.Remove(mask);
                mask.GetComponent<WinCondition>().destroyCondition(blockGrid[r, c].GetComponent<Block>().jumpPoint.position);
                blockGrid[r, c].GetComponent<Block>().spawnUpdateConditionParticle();
            }
        }
    }

}
