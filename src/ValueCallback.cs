// Called by PasswordPromptForm's extra button with the argument given to SetValueCallback.
public delegate void ValueCallback(int argument);
