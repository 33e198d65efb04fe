/*
 * Plain data holder for one user, passed between the business layer, the example and the tests.
 */
namespace Entities
{
    public class Usuario
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string Usuario1 { get; set; }
        public string Pwd { get; set; }
    }
}
