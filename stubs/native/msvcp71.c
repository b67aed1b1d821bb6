/* Stand-in for msvcp71.dll, the C++ library the product was built with: the lock the string
   helpers take and the std::exception constructor. The exports keep C names; the .dll.config
   maps the mangled entry points to them (ld cannot export names with '@'). */
#include <pthread.h>
#include <stdint.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* std::_Lockit::_Lockit() / ~_Lockit() */
void Lockit_ctor(void *self) { pthread_mutex_lock(&lock); }
void Lockit_dtor(void *self) { pthread_mutex_unlock(&lock); }

/* std::exception::exception(const char* const&): vptr +0, what +4, doFree +8 (32-bit fields) */
void *exception_ctor(int32_t *self, const char **what)
{
	self[0] = 0;
	self[1] = (int32_t)(intptr_t)*what;
	self[2] = 0;
	return self;
}

/* std::exception::exception(const exception&) */
void *exception_copy(int32_t *self, const int32_t *right)
{
	self[0] = right[0];
	self[1] = right[1];
	self[2] = 0;
	return self;
}
