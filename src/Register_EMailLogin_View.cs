using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The e-mail account's form: the address and the password, each typed on the keyboard that a tap
/// on its field opens; the right button confirms.
/// </summary>
public abstract class Register_EMailLogin_View : View
{
	public TextMesh txtEmail;
	public TextMesh txtPassword;
	public Button emailField;
	public Button passwordField;

	TouchScreenKeyboard _keyboard;
	TextMesh _typedField;

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		haveRightButton = true;
		emailField.onClick = (btn) => _OpenKeyboard(txtEmail);
		passwordField.onClick = (btn) => _OpenKeyboard(txtPassword);
	}

	void _OpenKeyboard(TextMesh field)
	{
		_typedField = field;
		_keyboard = TouchScreenKeyboard.Open(field.text);
	}

	void Update()
	{
		if (_keyboard != null)
			_typedField.text = _keyboard.text;
	}

	/// <summary>
	/// Whether the address is well formed (name@domain.tld) and the password has at least
	/// Core.Config.MIN_EMAIL_PASSWORD_LENGTH characters.
	/// </summary>
	protected bool _CheckField()
	{
		return Regex.IsMatch(txtEmail.text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")
			&& txtPassword.text.Length >= Core.Config.MIN_EMAIL_PASSWORD_LENGTH;
	}

	public abstract void Confirm();

	public override void RightPressed()
	{
		Confirm();
	}

	/// <summary>
	/// Closes the keyboard; the view that holds the form leaves by Exit.
	/// </summary>
	public override void BackPressed()
	{
		if (_keyboard != null)
			_keyboard.active = false;
	}
}
