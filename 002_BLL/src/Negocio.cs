using Entities;
using System.Data;
using DAL;

namespace BLL
{
    public class Negocio
    {
        public List<Usuario> ObtenerTodosLosUsuarios()
            => new Dato().ObtenerUsuarios();
        public bool AgregarUsuario(Usuario nuevoUsuario)
            => new Dato().InsertarUsuarioConectado(nuevoUsuario);
        public bool ModificarUsuario(Usuario usuario)
            => new Dato().ActualizarUsuarioConectado(usuario);
        public bool BorrarUsuario(int id)
            => new Dato().EliminarUsuarioConectado(id);
        /// <summary>
        /// Reads the users into an offline data set, table "Usuarios", through Dato.
        /// </summary>
        public DataSet ObtenerUsuariosDesconectado()
            => new Dato().ObtenerUsuariosDesconectado();
        /// <summary>
        /// Writes one Usuario back through Dato.
        /// </summary>
        public bool ActualizacionBDdesconectado(Usuario usuario)
            => new Dato().ActualizarUsuarioDesconectado(usuario);

    }
}
