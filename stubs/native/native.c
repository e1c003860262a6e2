/*
 * Stand-in for native.dll, the native library of the autotune engine that AutotuneU1's view
 * hands its progress callback to (RegisterCallback, called in the view's constructor). The real
 * library runs the engine's database build and reports through that callback; this one only keeps
 * the callback and passes on the messages of the autotune stand-in's runs
 * (stubs/AutoTune.Native.Interface calls NotifyCallback with its progress text). It runs no
 * command and builds nothing itself.
 */
#include <stddef.h>

/* The view's CallBackNotifier: cdecl, a callback id (1 system command, 2 print) and an ANSI text. */
typedef void (__cdecl *CallBackNotifier)(int callbackId, const char *textToDisplay);

static CallBackNotifier s_notifier = NULL;

/* Keeps the callback; a later call replaces it, NULL forgets it. */
__declspec(dllexport) void __cdecl RegisterCallback(CallBackNotifier notifier)
{
    s_notifier = notifier;
}

/* Passes one message to the registered callback; without one the message is dropped. */
__declspec(dllexport) void __cdecl NotifyCallback(int callbackId, const char *textToDisplay)
{
    CallBackNotifier notifier = s_notifier;
    if (notifier != NULL)
    {
        notifier(callbackId, textToDisplay);
    }
}
