/*
 * Delegate signatures for toggle and change notifications; both toggle handlers pass an owner, the
 * affected control and its new boolean state.
 */
using System.Windows.Forms;

public delegate void ControlToggleHandler(s owner, Control control, bool state);

public delegate void ApChangedHandler(object sender, ap e);

public delegate void AuChangedHandler(object sender, au e);

public delegate void ArChangedHandler(object sender, ar e);

public delegate void AtChangedHandler(object sender, at e);

public delegate void ItemToggleHandler(bv owner, Control control, bool state);
