/*
 * LiteDB document whose text is its own id, so stored texts are unique.
 */
using LiteDB;

namespace EstractorApp.Lib
{
    public class Filtro
    {
        [BsonId]
        public string Testo { get; set; }
    }
}
