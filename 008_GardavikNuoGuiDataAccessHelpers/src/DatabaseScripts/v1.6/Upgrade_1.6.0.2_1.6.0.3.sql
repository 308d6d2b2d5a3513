-- No schema change from 1.6.0.2 to 1.6.0.3.
SELECT COUNT(*) FROM Version;
