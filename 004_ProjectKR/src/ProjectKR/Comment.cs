/*
 * Holds one comment's author, date, text and vote counts, with its replies kept as nested Comment
 * objects.
 */
using System.Collections.Generic;

namespace ProjectKR
{
    public class Comment
    {
        public string parent = string.Empty;
        public string code = string.Empty;
        public string id = string.Empty;
        public string date = string.Empty;
        public string author = string.Empty;
        public string content = string.Empty;
		public int like=0;
		public int dislike=0;
        public bool isAuthor=false;
		/// <summary>
		/// Replies are full Comment objects, so a thread can nest to any depth.
		/// </summary>
		public List<Comment> replys = new List<Comment>();
    }
    
}
