using System.Windows.Forms;

namespace ShoppingListManager {
    public sealed class RegistrationForm : Form {
    }
}
