/*
 * Pairs a query string with its answer. The Facebook query command uses it both as the request
 * body and as the parsed reply.
 */
namespace Backend.Wp8.Model
{
    public class FacebookQuery
    {
        public FacebookQuery() {
        }

        public FacebookQuery(string query, string answer) {
            this.query = query;
            this.answer = answer;
        }

        public string query { get; set; }

        public string answer { get; set; }
    }
}
