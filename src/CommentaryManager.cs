/*
 * Holds the game's scripted commentary as numbered Comment objects and runs at most one of them at
 * a time. The constructor builds the whole table once through SetupComments. Callers then pick a
 * script by number with PlayComment, and must call Update and Draw each frame for it to advance
 * and show. A script that finishes or is stopped is dropped, and ContinueMonsterSpawning then
 * reports true again. CurrentComment is the only shared state: PlayComment sets it, and
 * StopComment and Update clear it.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace SnowSurvival
{
    public class CommentaryManager
    {
        /// <summary>
        /// Scripts by number, 0 to 9 as SetupComments fills it; PlayComment looks numbers up here.
        /// </summary>
        Dictionary<int, Comment> Comments;
        /// <summary>
        /// The script now playing, or null when none is. While it is null, Update and Draw do
        /// nothing and ContinueMonsterSpawning returns true.
        /// </summary>
        Comment CurrentComment;
        
        public CommentaryManager()
        {
            SetupComments();
        }

        public void SetupComments()
        {
            // Builds a fresh dictionary, so a second call discards the old table. A script already
            // held in CurrentComment keeps playing, because the field still refers to it.
            Comments = new Dictionary<int, Comment>();
            // Keys follow the order of the blocks below, starting at 0 and rising by one per
            // block. Inserting, removing or moving a block therefore renumbers every later script
            // and changes what a given PlayComment number plays.
            int key = 0;

            // Each script is a Comment built with a flag and -1, then filled line by line through
            // AddText, with a number paired to each line. The flag is false for scripts 0, 2 and 8
            // and true for all the others.
            Comments.Add(key, new Comment(false, -1));
            
            Comments[key].AddText(300, "Dick: Comming to you live from the Thunder Bowl in Las Vegas, Nevada, welcome to Death TV");
            Comments[key].AddText(300, "[..CROWD CHEER..]");
            Comments[key].AddText(300, "Dick: I am your host Rev Randy Bones Jr and with me tonight in the commentary box is the Rev Randy Guy");

            Comments[key].AddText(45, "");            
            Comments[key].AddText(400, "Randy: Hello everybody, I am Randy Guy and a very warm welcome to everybody..");
            Comments[key].AddText(400, "Randy: ..tuning in tonight for what is shaping up to be an fantastic night's entertainment!");
                     
            Comments[key].AddText(300, "Randy: The rules are the same as always, whatever our contestants collect and spend..");
            Comments[key].AddText(300, "Randy: ..will be left to their loved ones to tend. The contestants start out with the usual..");
            Comments[key].AddText(300, "Randy: ..machiene gun and at the end of the first round, new weapons will become available.");
            Comments[key].AddText(300, "Randy: So with that out of the way, lets get started!");

            key++;
            // Script 1: an empty entry, then one spoken line.
            Comments.Add(key, new Comment(true, -1));

            Comments[key].AddText(1200, "");
            Comments[key].AddText(300, "Randy: As always our contestants must shoot the chicken, signaling they are ready to begin.");
            
            key++;
            Comments.Add(key, new Comment(false, -1));
            
            Comments[key].AddText(30, "");            
            Comments[key].AddText(350, "Dick: Our contestants look to be ready, so press the button Randy and we'll get some dumb ass..");
            Comments[key].AddText(300, "Dick: .. zombies out here!");
            
            Comments[key].AddText(25, "");
            Comments[key].AddText(300, "Randy: Roger that! Lets get our contestants earning some cash!");

            Comments[key].AddText(90, "[click][buzz]");
            Comments[key].AddText(90, "Crowd: 3");
            Comments[key].AddText(90, "Crowd: 2");
            Comments[key].AddText(90, "Crowd: 1");

            key++;
            // Scripts 3 to 6 and 9 share one shape: an empty entry followed by two spoken lines.
            Comments.Add(key, new Comment(true, -1));
            Comments[key].AddText(150, "");
            Comments[key].AddText(300, "Randy: Tonight the zombies in YELLOW got the cash.");
            Comments[key].AddText(300, "Randy: Thats right, to get the cash, kill the guys in YELLOW");
           

            key++;
            Comments.Add(key, new Comment(true, -1));
            Comments[key].AddText(150, "");
            Comments[key].AddText(300, "Randy: Tonight the zombies in WHITE got the cash.");
            Comments[key].AddText(300, "Randy: Thats right, to get the cash, kill the guys in WHITE");

            key++;
            Comments.Add(key, new Comment(true, -1));
            Comments[key].AddText(150, "");
            Comments[key].AddText(300, "Randy: Tonight the zombies in RED got the cash.");
            Comments[key].AddText(300, "Randy: Thats right, to get the cash, kill the guys in RED");
           
            key++;
            Comments.Add(key, new Comment(true, -1));
            Comments[key].AddText(150, "");
            Comments[key].AddText(300, "Randy: Tonight the zombies in BLACK got the cash.");
            Comments[key].AddText(300, "Randy: Thats right, to get the cash, kill the guys in BLUE");
           
            key++;
            // Script 7 has no empty entry ahead of its two lines.
            Comments.Add(key, new Comment(true, -1));
            Comments[key].AddText(300, "Dick: These zombies are of the stupid variety, so it's a good oppertunity for..");
            Comments[key].AddText(300, "Dick: ..our contestants to get some easy cash!");

            key++;
            Comments.Add(key, new Comment(false, -1));
            Comments[key].AddText(240, "Dick: Oh man these contestants bore me, fire up the cannons Randy and lets move on!");
            Comments[key].AddText(240, "Randy: Roger that Dick!");

            Comments[key].AddText(180, "[..GUN SOUND..]");
            Comments[key].AddText(60, "[..GUN SOUND..]");
            

            key++;
            Comments.Add(key, new Comment(true, -1));
            Comments[key].AddText(150, "");
            Comments[key].AddText(300, "Randy: Tonight the zombies in GREEN got the cash.");
            Comments[key].AddText(300, "Randy: Thats right, to get the cash, kill the guys in GREEN");
        }

        /// <summary>
        /// Stops whatever is playing before the lookup, so an unknown number leaves nothing playing
        /// rather than keeping the old script.
        /// </summary>
        public void PlayComment(int commentNumber)
        { 
            StopComment();

            if (!Comments.ContainsKey(commentNumber))
                return; // error should never happen

            CurrentComment = Comments[commentNumber];
            CurrentComment.Play();
        }
        
        /// <summary>
        /// Stops the current script if there is one and always clears CurrentComment. With nothing
        /// playing it only sets the field to null.
        /// </summary>
        public void StopComment()
        {
            if (CurrentComment != null)
                CurrentComment.Stop();

            CurrentComment = null;
        }

        /// <summary>
        /// Returns true when nothing is playing; otherwise the playing script's
        /// ContinueMonsterSpawn decides. A script can therefore hold back spawning only while it
        /// runs.
        /// </summary>
        public bool ContinueMonsterSpawning()
        {
              if (CurrentComment == null)
                return true;

            return CurrentComment.ContinueMonsterSpawn;
        }

        public void Update()
        {
            if (CurrentComment == null)
                return;

            // The script advances before its state is checked, so it is dropped on the same update
            // in which it reaches the done state.
            CurrentComment.Update();

            // A finished script is stopped and released here, so callers need not call StopComment
            // after a script ends on its own.
            if (CurrentComment.State == (int)Comment.ConversationState.STATE_DONE)
            {
                CurrentComment.Stop();
                CurrentComment = null;
            }
                    
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (CurrentComment == null)
                return;

            CurrentComment.Draw(spriteBatch);         
        }
    }
}
